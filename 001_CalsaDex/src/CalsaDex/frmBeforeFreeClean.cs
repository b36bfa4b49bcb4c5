/*
 * Shows a borderless, top-most dialog offering a free clean, an upgrade or a purchase, and reports
 * the choice through the StartFreeClean and ShowRegistration flags. The constructor builds the
 * controls, sets fonts and the logo by UI language, then loads text from cResourceManager. Loading
 * writes 1 to a registry value. Each action writes 0 to two registry values before closing; the
 * purchase and upgrade actions first open a URL built by cGlobal.BuildUrl. Dragging works in three
 * ways: a non-client hit-test override, the system move loop on chosen child controls, and a
 * manual mouse-move handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ElreTia;
using Microsoft.Win32;
using CalsaDex.lang;

namespace CalsaDex
{
	/// <summary>
	/// Not shown in the taskbar and without a control box, so only the buttons and link on the form
	/// close it.
	/// </summary>
	public class frmBeforeFreeClean : Form
	{
		/// <summary>
		/// Sent together with HT_CAPTION, this makes Windows handle a mouse press as a press on the
		/// title bar, which starts its own window-move loop.
		/// </summary>
		public const int WM_NCLBUTTONDOWN = 161;

		public const int HT_CAPTION = 2;

		/// <summary>
		/// Shared by every instance and built on first need in setFonts; it maps the language
		/// abbreviation to a case index for the localized money-back logo.
		/// </summary>
		private static Dictionary<string, int> logoIndexByLanguage;

		private IContainer components;

		private cLabel lblNote4;

		private cLabel lblNote3;

		private cLabel lblNote1;

		private cLabel lblNote2;

		private Panel pnlGuarantee;

		private cLabel lblGuaranteeTitle;

		private cLabel lblGuaranteeText;

		private PictureBox picMoneyBack;

		private cButton btnClose;

		private cLabel lblHeading;

		private Panel pnlMain;

		private PictureBox picWarning;

		private cLabel lblDescription;

		private cMultiResButton btnUpgrade, btnFreeClean, btnBuyNow;

		private PictureBox picBullet4;

		private cLabel lblFeature4;

		private PictureBox picBullet3;

		private cLabel lblFeature3;

		private PictureBox picBullet2;

		private cLabel lblFeature2;

		private PictureBox picBullet1;

		private cLabel lblFeature1;

		private cLabel lblFeaturesTitle;

		public LinkLabel linkUpgradeToFull;

		private PictureBox picSeparator1;

		private PictureBox picSeparator2;

		private PictureBox picSeparator3;

		private Panel pnlTitleBar;

		private PictureBox picAppIcon;

		private cLabel lblTitle;

		private cLogger logger;

		private int offsetX;

		private int offsetY;

		/// <summary>
		/// Set by the form's own MouseDown and cleared by MouseUp; while true, MouseMove
		/// repositions the form.
		/// </summary>
		private bool isDragging;

		/// <summary>
		/// Set only by the free-clean button and left false on every other exit, so the code that
		/// shows the form can read it after Close.
		/// </summary>
		private bool startFreeClean;

		/// <summary>
		/// Set by the upgrade button, the buy button and the link, and never by the close or
		/// free-clean buttons.
		/// </summary>
		private bool showRegistration;

		/// <summary>
		/// components is set to null in the constructor and InitializeComponent never assigns it,
		/// so here only base.Dispose releases anything.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Synchronous, so when it is sent with WM_NCLBUTTONDOWN it returns only after the system
		/// move loop ends.
		/// </summary>
		[DllImport("User32.dll", EntryPoint = "SendMessage")]
		public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);


		[DllImport("User32.dll", EntryPoint = "ReleaseCapture")]
		public static extern bool ReleaseCapture();


		[DllImport("user32", EntryPoint = "SetForegroundWindow")]
		public static extern int SetForegroundWindow(IntPtr hwnd);


		/// <summary>
		/// Builds the control tree: the title bar, feature rows and guarantee panel sit inside
		/// pnlMain, while the four note labels and the two extra buttons sit on the form.
		/// btnFreeClean and btnBuyNow get fixed positions (12,440) and (224,440), each 200x36, and
		/// text from cResourceManager. TopMost is set after ResumeLayout.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmBeforeFreeClean));
			this.pnlGuarantee = new Panel();
			this.picMoneyBack = new PictureBox();
			this.lblGuaranteeText = new cLabel();
			this.lblGuaranteeTitle = new cLabel();
			this.pnlMain = new Panel();
			this.pnlTitleBar = new Panel();
			this.lblTitle = new cLabel();
			this.picAppIcon = new PictureBox();
			this.btnClose = new cButton();
			this.picSeparator1 = new PictureBox();
			this.picSeparator2 = new PictureBox();
			this.picSeparator3 = new PictureBox();
			this.btnUpgrade = new cMultiResButton();
			this.picBullet4 = new PictureBox();
			this.lblFeature4 = new cLabel();
			this.picBullet3 = new PictureBox();
			this.lblFeature3 = new cLabel();
			this.picBullet2 = new PictureBox();
			this.lblFeature2 = new cLabel();
			this.picBullet1 = new PictureBox();
			this.lblFeature1 = new cLabel();
			this.lblFeaturesTitle = new cLabel();
			this.linkUpgradeToFull = new LinkLabel();
			this.lblDescription = new cLabel();
			this.picWarning = new PictureBox();
			this.lblHeading = new cLabel();
			this.lblNote1 = new cLabel();
			this.lblNote2 = new cLabel();
			this.lblNote3 = new cLabel();
			this.lblNote4 = new cLabel();
			this.pnlGuarantee.SuspendLayout();
			((ISupportInitialize)this.picMoneyBack).BeginInit();
			this.pnlMain.SuspendLayout();
			this.pnlTitleBar.SuspendLayout();
			((ISupportInitialize)this.picAppIcon).BeginInit();
			((ISupportInitialize)this.btnClose).BeginInit();
			((ISupportInitialize)this.picSeparator1).BeginInit();
			((ISupportInitialize)this.picSeparator2).BeginInit();
			((ISupportInitialize)this.picSeparator3).BeginInit();
			((ISupportInitialize)this.btnUpgrade).BeginInit();
			((ISupportInitialize)this.picBullet4).BeginInit();
			((ISupportInitialize)this.picBullet3).BeginInit();
			((ISupportInitialize)this.picBullet2).BeginInit();
			((ISupportInitialize)this.picBullet1).BeginInit();
			((ISupportInitialize)this.picWarning).BeginInit();
			this.SuspendLayout();
			// 
			// pnlGuarantee
			// 
			this.pnlGuarantee.BackColor = Color.FromArgb(25, 32, 45);
			this.pnlGuarantee.Controls.Add(this.picMoneyBack);
			this.pnlGuarantee.Controls.Add(this.lblGuaranteeText);
			this.pnlGuarantee.Controls.Add(this.lblGuaranteeTitle);
			resources.ApplyResources(this.pnlGuarantee, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(479398716 ^ -517060739 ^ -37890861));
			this.pnlGuarantee.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~2060574589 ^ -2060535792);
			// 
			// picMoneyBack
			// 
			this.picMoneyBack.Image = Properties.Resources.moneyback_logo;
			resources.ApplyResources(this.picMoneyBack, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2129268986 ^ 2129311516));
			this.picMoneyBack.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1521633968 ^ 1521675606);
			this.picMoneyBack.TabStop = false;
			// 
			// lblGuaranteeText
			// 
			this.lblGuaranteeText.AlternateFont = null;
			resources.ApplyResources(this.lblGuaranteeText, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1830253642 ^ -1830280266));
			this.lblGuaranteeText.ForeColor = Color.White;
			this.lblGuaranteeText.MainFont = null;
			this.lblGuaranteeText.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(788179915 + 964235362) ^ 1752372269);
			// 
			// lblGuaranteeTitle
			// 
			this.lblGuaranteeTitle.AlternateFont = null;
			resources.ApplyResources(this.lblGuaranteeTitle, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-616432229 ^ -616475207));
			this.lblGuaranteeTitle.ForeColor = Color.White;
			this.lblGuaranteeTitle.MainFont = null;
			this.lblGuaranteeTitle.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(294737121 ^ 294780099);
			// 
			// pnlMain
			// 
			this.pnlMain.BackColor = Color.White;
			this.pnlMain.Controls.Add(this.pnlTitleBar);
			this.pnlMain.Controls.Add(this.picSeparator1);
			this.pnlMain.Controls.Add(this.picSeparator2);
			this.pnlMain.Controls.Add(this.picSeparator3);
			this.pnlMain.Controls.Add(this.btnUpgrade);
			this.pnlMain.Controls.Add(this.picBullet4);
			this.pnlMain.Controls.Add(this.lblFeature4);
			this.pnlMain.Controls.Add(this.picBullet3);
			this.pnlMain.Controls.Add(this.lblFeature3);
			this.pnlMain.Controls.Add(this.picBullet2);
			this.pnlMain.Controls.Add(this.lblFeature2);
			this.pnlMain.Controls.Add(this.picBullet1);
			this.pnlMain.Controls.Add(this.lblFeature1);
			this.pnlMain.Controls.Add(this.lblFeaturesTitle);
			this.pnlMain.Controls.Add(this.linkUpgradeToFull);
			this.pnlMain.Controls.Add(this.lblDescription);
			this.pnlMain.Controls.Add(this.pnlGuarantee);
			this.pnlMain.Controls.Add(this.picWarning);
			this.pnlMain.Controls.Add(this.lblHeading);
			resources.ApplyResources(this.pnlMain, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-140622897 ^ 140579952));
			this.pnlMain.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1813913119 ^ -1813952095);
			// 
			// pnlTitleBar
			// 
			this.pnlTitleBar.BackColor = Color.FromArgb(25, 32, 45);
			this.pnlTitleBar.Controls.Add(this.lblTitle);
			this.pnlTitleBar.Controls.Add(this.picAppIcon);
			this.pnlTitleBar.Controls.Add(this.btnClose);
			resources.ApplyResources(this.pnlTitleBar, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-364872302 ^ -364729916));
			this.pnlTitleBar.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(198953907 ^ 198778853);
			// 
			// lblTitle
			// 
			this.lblTitle.AlternateFont = null;
			resources.ApplyResources(this.lblTitle, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1516982424 ^ 505195726 ^ -1148605202));
			this.lblTitle.BackColor = Color.Transparent;
			this.lblTitle.ForeColor = Color.White;
			this.lblTitle.MainFont = null;
			this.lblTitle.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(654532069 >> 4 ^ 40999574);
			this.lblTitle.UseCompatibleTextRendering = true;
			// 
			// picAppIcon
			// 
			this.picAppIcon.Image = Properties.Resources.id_IconWithShadow;
			resources.ApplyResources(this.picAppIcon, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2110721050 ^ -699931832 ^ -1417004236));
			this.picAppIcon.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(405668878 ^ 405590120);
			this.picAppIcon.TabStop = false;
			// 
			// btnClose
			// 
			this.btnClose.BackColor = Color.Gray;
			this.btnClose.Cursor = Cursors.Hand;
			this.btnClose.DecreaseFontSizeAccordingToContent = true;
			this.btnClose.DialogResult = DialogResult.None;
			this.btnClose.DisabledFont = null;
			this.btnClose.DisabledForeColor = Color.Empty;
			this.btnClose.DisabledIcon = null;
			this.btnClose.DisabledImage = null;
			this.btnClose.DownFont = null;
			this.btnClose.DownForeColor = Color.Empty;
			this.btnClose.DownIcon = null;
			this.btnClose.DownImage = Properties.Resources.btn_CloseWithMin_d;
			this.btnClose.HoverFont = null;
			this.btnClose.HoverForeColor = Color.Empty;
			this.btnClose.HoverIcon = null;
			this.btnClose.HoverImage = Properties.Resources.btn_CloseWithMin_h;
			this.btnClose.IconLeft = 0f;
			this.btnClose.IconTop = 0f;
			resources.ApplyResources(this.btnClose, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2129268986 ^ 2129302490));
			this.btnClose.MinimumFontSize = 7f;
			this.btnClose.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1813913119 ^ -1813945663);
			this.btnClose.NormalFont = null;
			this.btnClose.NormalForeColor = Color.Empty;
			this.btnClose.NormalIcon = null;
			this.btnClose.NormalImage = Properties.Resources.close_btn;
			this.btnClose.TabStop = false;
			this.btnClose.TextLeft = 0f;
			this.btnClose.TextTop = 0f;
			this.btnClose.UseIconLeft = false;
			this.btnClose.UseIconTop = false;
			this.btnClose.UseTextLeft = false;
			this.btnClose.UseTextTop = false;
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			// 
			// picSeparator1
			// 
			this.picSeparator1.BackColor = Color.FromArgb(29, 34, 42);
			resources.ApplyResources(this.picSeparator1, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1546213016 >> 6 ^ -24277467));
			this.picSeparator1.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1328104876 - -775271754) ^ 2103193206);
			this.picSeparator1.TabStop = false;
			// 
			// picSeparator2
			// 
			this.picSeparator2.BackColor = Color.FromArgb(29, 34, 42);
			resources.ApplyResources(this.picSeparator2, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-554371741 - 1098864669) ^ -1653126692));
			this.picSeparator2.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(198953907 ^ 198778665);
			this.picSeparator2.TabStop = false;
			// 
			// picSeparator3
			// 
			this.picSeparator3.BackColor = Color.FromArgb(29, 34, 42);
			resources.ApplyResources(this.picSeparator3, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-2119952576 - 1272256115) ^ 902801575));
			this.picSeparator3.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1017350596 ^ 1017323950);
			this.picSeparator3.TabStop = false;
			// 
			// btnUpgrade
			// 
			this.btnUpgrade.BackColor = Color.Transparent;
			this.btnUpgrade.Cursor = Cursors.Hand;
			this.btnUpgrade.DecreaseFontSizeAccordingToContent = true;
			this.btnUpgrade.DialogResult = DialogResult.None;
			this.btnUpgrade.DisabledFont = new Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2110721050 ^ -699931832 ^ -1417089784), 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.btnUpgrade.DisabledForeColor = Color.FromArgb(160, 160, 160);
			this.btnUpgrade.DisabledIcon = null;
			this.btnUpgrade.DownFont = new Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2121744118 ^ 2121743532), 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.btnUpgrade.DownForeColor = Color.White;
			this.btnUpgrade.DownIcon = null;
			this.btnUpgrade.DownShiftToBottom = 0;
			this.btnUpgrade.DownShiftToRight = 0;
			resources.ApplyResources(this.btnUpgrade, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1575030811 ^ -1575074067));
			this.btnUpgrade.ForeColor = Color.White;
			this.btnUpgrade.HoverFont = new Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1660295928 << 5 ^ -1589861542), 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.btnUpgrade.HoverForeColor = Color.White;
			this.btnUpgrade.HoverIcon = null;
			this.btnUpgrade.IconLeft = 15f;
			this.btnUpgrade.IconTop = 0f;
			this.btnUpgrade.ImageContainsDisableImage = false;
			this.btnUpgrade.LeftImage = Properties.Resources.left_bg_btn;
			this.btnUpgrade.MiddleImage = Properties.Resources.middel_bg_btn;
			this.btnUpgrade.MinimumFontSize = 7f;
			this.btnUpgrade.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1223712506 ^ 1223751666);
			this.btnUpgrade.NormalFont = new Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-140622897 ^ 140623466), 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.btnUpgrade.NormalForeColor = Color.White;
			this.btnUpgrade.NormalIcon = null;
			this.btnUpgrade.RightImage = Properties.Resources.right_bg_btn;
			this.btnUpgrade.TabStop = false;
			this.btnUpgrade.TextLeft = 0f;
			this.btnUpgrade.TextTop = 0f;
			this.btnUpgrade.ThreePartImage = true;
			this.btnUpgrade.UseIconLeft = true;
			this.btnUpgrade.UseIconTop = false;
			this.btnUpgrade.UseTextLeft = false;
			this.btnUpgrade.UseTextTop = false;
			this.btnUpgrade.Click += new EventHandler(this.btnUpgrade_Click);
			// 
			// picBullet4
			// 
			this.picBullet4.BackColor = Color.Transparent;
			resources.ApplyResources(this.picBullet4, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1993276312 ^ 1993237472));
			this.picBullet4.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-140622897 ^ 140584008);
			this.picBullet4.TabStop = false;
			// 
			// lblFeature4
			// 
			this.lblFeature4.AlternateFont = null;
			resources.ApplyResources(this.lblFeature4, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1301403935 - -1158032033) ^ -143376334));
			this.lblFeature4.BackColor = Color.Transparent;
			this.lblFeature4.ForeColor = Color.FromArgb(66, 66, 66);
			this.lblFeature4.MainFont = null;
			this.lblFeature4.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1277891020 ^ 1277886588);
			// 
			// picBullet3
			// 
			this.picBullet3.BackColor = Color.Transparent;
			resources.ApplyResources(this.picBullet3, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2052031651 ^ -2052000935));
			this.picBullet3.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(-853225846)) ^ 853260658);
			this.picBullet3.TabStop = false;
			// 
			// lblFeature3
			// 
			this.lblFeature3.AlternateFont = null;
			resources.ApplyResources(this.lblFeature3, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2052031651 ^ -2052038525));
			this.lblFeature3.BackColor = Color.Transparent;
			this.lblFeature3.ForeColor = Color.FromArgb(66, 66, 66);
			this.lblFeature3.MainFont = null;
			this.lblFeature3.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1434762828)) ^ -1434756502);
			// 
			// picBullet2
			// 
			this.picBullet2.BackColor = Color.Transparent;
			resources.ApplyResources(this.picBullet2, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1149978462 ^ 1150021390));
			this.picBullet2.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-977836672 + 456431644) ^ -521447988);
			this.picBullet2.TabStop = false;
			// 
			// lblFeature2
			// 
			this.lblFeature2.AlternateFont = null;
			this.lblFeature2.BackColor = Color.Transparent;
			resources.ApplyResources(this.lblFeature2, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1156917186 ^ -1156919970));
			this.lblFeature2.ForeColor = Color.FromArgb(66, 66, 66);
			this.lblFeature2.MainFont = null;
			this.lblFeature2.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1414015566 ^ -1414020910);
			// 
			// picBullet1
			// 
			this.picBullet1.BackColor = Color.Transparent;
			resources.ApplyResources(this.picBullet1, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2110721050 ^ -699931832 ^ -1417004058));
			this.picBullet1.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(399719476 >> 5 ^ 12340565);
			this.picBullet1.TabStop = false;
			// 
			// lblFeature1
			// 
			this.lblFeature1.AlternateFont = null;
			this.lblFeature1.BackColor = Color.Transparent;
			resources.ApplyResources(this.lblFeature1, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(294737121 ^ 294879271));
			this.lblFeature1.ForeColor = Color.FromArgb(66, 66, 66);
			this.lblFeature1.MainFont = null;
			this.lblFeature1.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1798506936 + 1416528240) ^ -382098562);
			// 
			// lblFeaturesTitle
			// 
			this.lblFeaturesTitle.AlternateFont = null;
			this.lblFeaturesTitle.BackColor = Color.White;
			resources.ApplyResources(this.lblFeaturesTitle, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(2035691302)) ^ -2035693428));
			this.lblFeaturesTitle.ForeColor = Color.FromArgb(83, 83, 83);
			this.lblFeaturesTitle.MainFont = new Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(198953907 ^ 198954991), 13f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblFeaturesTitle.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1353485956 ^ 1353488082);
			// 
			// linkUpgradeToFull
			// 
			this.linkUpgradeToFull.AutoEllipsis = true;
			resources.ApplyResources(this.linkUpgradeToFull, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(-1200797821)) ^ 1200754847));
			this.linkUpgradeToFull.ForeColor = Color.FromArgb(83, 83, 83);
			this.linkUpgradeToFull.LinkColor = Color.FromArgb(83, 83, 83);
			this.linkUpgradeToFull.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-701457607 ^ -701484069);
			((Label)this.linkUpgradeToFull).TabStop = true;
			this.linkUpgradeToFull.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkUpgradeToFull_LinkClicked);
			// 
			// lblDescription
			// 
			this.lblDescription.AlternateFont = null;
			this.lblDescription.BackColor = Color.White;
			resources.ApplyResources(this.lblDescription, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(543797298 << 2 ^ -2119771098));
			this.lblDescription.ForeColor = Color.FromArgb(83, 83, 83);
			this.lblDescription.MainFont = new Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(522074585 ^ 522075525), 13f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblDescription.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-616432229 ^ -616439435);
			// 
			// picWarning
			// 
			this.picWarning.Image = Properties.Resources.warning_icon_FreeClean;
			resources.ApplyResources(this.picWarning, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-827431190 ^ -827450706));
			this.picWarning.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1485880184 + 911366613) ^ -1897699063);
			this.picWarning.TabStop = false;
			// 
			// lblHeading
			// 
			this.lblHeading.AlternateFont = null;
			resources.ApplyResources(this.lblHeading, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-90160644 ^ 90118029));
			this.lblHeading.ForeColor = Color.FromArgb(255, 126, 0);
			this.lblHeading.MainFont = null;
			this.lblHeading.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(451935042 - -1982775110) ^ -1860300026);
			// 
			// lblNote1
			// 
			this.lblNote1.AlternateFont = null;
			resources.ApplyResources(this.lblNote1, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1639440134 + 1692548677) ^ 53147293));
			this.lblNote1.ForeColor = Color.Black;
			this.lblNote1.MainFont = new Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(788179915 + 964235362) ^ 1752414321), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblNote1.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(-1200797821)) ^ 1200755167);
			// 
			// lblNote2
			// 
			this.lblNote2.AlternateFont = null;
			resources.ApplyResources(this.lblNote2, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(543797298 << 2 ^ -2119800568));
			this.lblNote2.ForeColor = Color.Black;
			this.lblNote2.MainFont = new Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1277891020 ^ 1277891984), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblNote2.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1561768763 ^ -1561729787);
			// 
			// lblNote3
			// 
			this.lblNote3.AlternateFont = null;
			resources.ApplyResources(this.lblNote3, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1255159509 + 2039823160) ^ -999981169));
			this.lblNote3.ForeColor = Color.Black;
			this.lblNote3.MainFont = new Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-317918245 - -1739461530) ^ 1421542185), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblNote3.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1612843881 - -396432345) ^ 2009273024);
			// 
			// lblNote4
			// 
			this.lblNote4.AlternateFont = null;
			resources.ApplyResources(this.lblNote4, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1561768763 ^ -1561770797));
			this.lblNote4.ForeColor = Color.Black;
			this.lblNote4.MainFont = new Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-854932576 << 6 ^ 1118891100), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblNote4.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-565063451 ^ -565061389);
			// 
			// frmBeforeFreeClean
			// 
			this.AllowDrop = true;
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.FromArgb(251, 251, 251);
			resources.ApplyResources(this, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1639440134 + 1692548677) ^ 53138975));
			this.ControlBox = false;
			this.Controls.Add(this.pnlMain);
			this.Controls.Add(this.lblNote1);
			this.Controls.Add(this.lblNote2);
			this.Controls.Add(this.lblNote3);
			this.Controls.Add(this.lblNote4);
			this.btnFreeClean = new cMultiResButton { Name = "btnFreeClean", Text = cResourceManager.LoadString("Clean_Free_Button_Text"), Location = new Point(12, 440), Size = new Size(200, 36) };
			this.btnBuyNow = new cMultiResButton { Name = "btnBuyNow", Text = cResourceManager.LoadString("btnBuyNow"), Location = new Point(224, 440), Size = new Size(200, 36) };
			this.btnFreeClean.Click += new EventHandler(this.btnFreeClean_Click);
			this.btnBuyNow.Click += new EventHandler(this.btnBuyNow_Click);
			this.Controls.Add(this.btnFreeClean);
			this.Controls.Add(this.btnBuyNow);
			this.DoubleBuffered = true;
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(654532069 >> 4 ^ 41083198);
			this.ShowInTaskbar = false;
			this.Load += new EventHandler(this.frmBeforeFreeClean_Load);
			this.Shown += new EventHandler(this.frmBeforeFreeClean_Shown);
			this.MouseDown += new MouseEventHandler(this.frmBeforeFreeClean_MouseDown);
			this.MouseMove += new MouseEventHandler(this.frmBeforeFreeClean_MouseMove);
			this.MouseUp += new MouseEventHandler(this.frmBeforeFreeClean_MouseUp);
			this.pnlGuarantee.ResumeLayout(false);
			((ISupportInitialize)this.picMoneyBack).EndInit();
			this.pnlMain.ResumeLayout(false);
			this.pnlMain.PerformLayout();
			this.pnlTitleBar.ResumeLayout(false);
			this.pnlTitleBar.PerformLayout();
			((ISupportInitialize)this.picAppIcon).EndInit();
			((ISupportInitialize)this.btnClose).EndInit();
			((ISupportInitialize)this.picSeparator1).EndInit();
			((ISupportInitialize)this.picSeparator2).EndInit();
			((ISupportInitialize)this.picSeparator3).EndInit();
			((ISupportInitialize)this.btnUpgrade).EndInit();
			((ISupportInitialize)this.picBullet4).EndInit();
			((ISupportInitialize)this.picBullet3).EndInit();
			((ISupportInitialize)this.picBullet2).EndInit();
			((ISupportInitialize)this.picBullet1).EndInit();
			((ISupportInitialize)this.picWarning).EndInit();
			this.ResumeLayout(false);
			this.TopMost = true;
		}

		/// <summary>
		/// Only MouseDown is hooked, so a press on these controls moves the window and their clicks
		/// still reach their own handlers.
		/// </summary>
		private void AttachDragHandler(Control b)
		{
			b.MouseDown += new MouseEventHandler(DragControl_MouseDown);
		}

		/// <summary>
		/// Must run before any handler calls logger.WriteLog so that the entries carry the product
		/// area and this class name.
		/// </summary>
		private void InitLogger()
		{
			logger.Logging = cGlobal.Logging;
			logger.Area = cGlobal.GetProductName();
			logger.ClassName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1328104876 - -775271754) ^ 2103193110);
		}

		/// <summary>
		/// ReleaseCapture drops the control's mouse capture, and the following message hands the
		/// press to the window as a caption drag. Once the user releases the button, a form dropped
		/// with its top edge at Y == 0 is maximized.
		/// </summary>
		private void DragControl_MouseDown(object b, MouseEventArgs c)
		{
			bool flag = c.Button == MouseButtons.Left;
			if (flag)
			{
				ReleaseCapture();
				SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
				Point location = this.Location;
				flag = location.Y == 0;
				if (flag)
				{
					this.WindowState = FormWindowState.Maximized;
				}
			}
		}

		/// <summary>
		/// Plain flag accessor.
		/// </summary>
		public bool StartFreeClean
		{
			get
			{
				bool result = startFreeClean;
				return result;
			}
			set
			{
				startFreeClean = value;
			}
		}

		/// <summary>
		/// Plain flag accessor.
		/// </summary>
		public bool ShowRegistration
		{
			get
			{
				bool result = showRegistration;
				return result;
			}
			set
			{
				showRegistration = value;
			}
		}

		/// <summary>
		/// The empty catch means a failure in any step leaves the later steps undone without
		/// notice. For example, if setFonts threw past its own catch, the title, logger and strings
		/// would stay at their designer or default values.
		/// </summary>
		public frmBeforeFreeClean()
		{
			TwZcDvTeptn5qH3Tjxaw.iGbp2iTeBD3QcQNq4oyG.KcaTdrT2pFd();
			components = null;
			logger = new cLogger();
			offsetX = 0;
			offsetY = 0;
			isDragging = false;
			try
			{
				InitializeComponent();
				// Eight controls get the drag handler; the feature labels, bullets and buttons do
				// not.
				AttachDragHandler(pnlMain);
				AttachDragHandler(pnlTitleBar);
				AttachDragHandler(pnlGuarantee);
				AttachDragHandler(lblTitle);
				AttachDragHandler(lblHeading);
				AttachDragHandler(lblDescription);
				AttachDragHandler(picWarning);
				AttachDragHandler(lblFeaturesTitle);
				// Runs after InitializeComponent because it resizes and moves controls that must
				// already exist.
				setFonts();
				this.Text = cGlobal.GetProductName();
				InitLogger();
				LoadStrings();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// The guarantee text takes the product name as format argument {0}. Its own catch means
		/// one missing key stops the remaining assignments, and those labels keep their resource
		/// text.
		/// </summary>
		private void LoadStrings()
		{
			try
			{
				lblGuaranteeText.Text = string.Format(cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-780992779 ^ -202104031 ^ 579238796)), cGlobal.GetProductName());
				lblGuaranteeTitle.Text = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1255159509 + 2039823160) ^ -999959383));
				// Only for this setup type are the heading, description, features, upgrade button
				// and link replaced. Otherwise they keep the text applied from the form's
				// resources.
				bool flag = cGlobal.SetupType == cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER;
				if (flag)
				{
					lblHeading.Text = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2002478019 ^ -2002368203));
					lblDescription.Text = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-471369783 ^ -471489897));
					lblFeaturesTitle.Text = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1516982424 ^ 505195726 ^ -1148529130));
					lblFeature1.Text = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(957350187 ^ 957536047));
					lblFeature2.Text = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(78445278)) ^ -78523530));
					lblFeature3.Text = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1056174645 ^ -1055990929));
					lblFeature4.Text = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1916543070 ^ 1916729002));
					btnUpgrade.Text = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~1539932433 ^ -1540052566));
					linkUpgradeToFull.Text = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-521799284 ^ -521720296));
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Sets base fonts first. For every language except the one abbreviation compared below, it
		/// switches to smaller fonts, moves lblDescription and the link, and then picks a localized
		/// logo.
		/// </summary>
		public void setFonts()
		{
			try
			{
				lblGuaranteeTitle.Font = cGlobal.AppFontBigBold;
				lblGuaranteeText.Font = cGlobal.AppFontBigRegular;
				lblHeading.Font = cGlobal.AppFontMoreBiggerBold;
				lblNote1.Font = cGlobal.AppFontNormalRegular;
				lblNote2.Font = cGlobal.AppFontNormalRegular;
				string nameAbbv = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToString();
				// For the matching abbreviation, the designer image and layout stay as they are.
				bool flag = nameAbbv != cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(488881377 ^ 488871365);
				if (flag)
				{
					lblHeading.Font = cGlobal.AppFont15pxSemibold;
					lblHeading.Size = new Size(530, 60);
					lblDescription.Location = new Point(96, 112);
					lblFeaturesTitle.Font = cGlobal.AppFont13pxSemibold;
					lblDescription.Font = cGlobal.AppFontSmallRegular;
					lblFeature1.Font = cGlobal.AppFontSmallRegular;
					lblFeature2.Font = cGlobal.AppFontSmallRegular;
					lblFeature3.Font = cGlobal.AppFontSmallRegular;
					lblFeature4.Font = cGlobal.AppFontSmallRegular;
					linkUpgradeToFull.Font = cGlobal.AppFontSmallRegular;
					linkUpgradeToFull.Location = new Point(12, 335);
					lblGuaranteeText.Font = cGlobal.AppFontSmallRegular;
					string text = nameAbbv;
					if (text != null)
					{
						// Built once with capacity 12 for its 12 entries, then reused by later
						// forms.
						if (logoIndexByLanguage == null)
						{
							Dictionary<string, int> dictionary = new Dictionary<string, int>(12);
							dictionary.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-220746479 ^ -220756899), 0);
							dictionary.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1312652279 ^ 1312642297), 1);
							dictionary.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(546419382)) ^ -546413554), 2);
							dictionary.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-213651550 ^ 213662057), 3);
							dictionary.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~692158463 ^ -692147908), 4);
							dictionary.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1266023599 ^ -1266013105), 5);
							dictionary.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(-853225846)) ^ 853219370), 6);
							dictionary.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1561768763 ^ -1561762327), 7);
							dictionary.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(859449496 + 1464592982) ^ -1970914426), 8);
							dictionary.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-780992779 ^ -202104031 ^ 579269362), 9);
							dictionary.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(917828700 ^ 917822282), 10);
							dictionary.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2103097069 ^ 2103091129), 11);
							logoIndexByLanguage = dictionary;
						}
						int value;
						// An abbreviation not in the map keeps the default moneyback_logo image.
						if (logoIndexByLanguage.TryGetValue(text, out value))
						{
							switch (value)
							{
							case 0:
								picMoneyBack.Image = Properties.Resources.moneyback_logo_danish;
								break;
							case 1:
								picMoneyBack.Image = Properties.Resources.moneyback_logo_nl;
								break;
							case 2:
								picMoneyBack.Image = Properties.Resources.moneyback_logo_italian;
								break;
							case 3:
								picMoneyBack.Image = Properties.Resources.moneyback_logo_fr;
								// Cases 3, 4, 6, 9 and 11 replace the small link font set above
								// with AppFontRegular. Case 7 sets the small font again.
								linkUpgradeToFull.Font = cGlobal.AppFontRegular;
								break;
							case 4:
								picMoneyBack.Image = Properties.Resources.moneyback_logo_german;
								linkUpgradeToFull.Font = cGlobal.AppFontRegular;
								break;
							case 5:
								picMoneyBack.Image = Properties.Resources.moneyback_logo_Norweign;
								break;
							case 6:
								picMoneyBack.Image = Properties.Resources.moneyback_logo_pt_br;
								linkUpgradeToFull.Font = cGlobal.AppFontRegular;
								break;
							case 7:
								linkUpgradeToFull.Font = cGlobal.AppFontSmallRegular;
								picMoneyBack.Image = Properties.Resources.moneyback_logo_japanese;
								break;
							case 8:
								picMoneyBack.Image = Properties.Resources.moneyback_logo_spanish;
								break;
							case 9:
								picMoneyBack.Image = Properties.Resources.moneyback_logo_swedish;
								linkUpgradeToFull.Font = cGlobal.AppFontRegular;
								break;
							case 10:
								picMoneyBack.Image = Properties.Resources.moneyback_logo_finnish;
								break;
							case 11:
								picMoneyBack.Image = Properties.Resources.moneyback_logo_russian;
								linkUpgradeToFull.Font = cGlobal.AppFontRegular;
								break;
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Uses the current Width and Height, so it has to run after the final size is set. For a
		/// 600x500 form, the top-right arc box is (590,0,10,10), the right edge runs at x=600 from
		/// y=10 to y=497, and the bottom-right arc box is (594,494,5,5).
		/// </summary>
		private void SetRoundedRegion()
		{
			GraphicsPath graphicsPath = new GraphicsPath();
			graphicsPath.StartFigure();
			graphicsPath.AddArc(new Rectangle(0, 0, 7, 7), 180f, 90f);
			graphicsPath.AddArc(new Rectangle(this.Width - 10, 0, 10, 10), -90f, 90f);
			graphicsPath.AddLine(this.Width, 10, this.Width, this.Height - 3);
			graphicsPath.AddArc(new Rectangle(this.Width - 6, this.Height - 6, 5, 5), 0f, 90f);
			graphicsPath.AddLine(this.Width, this.Height, 0, this.Height);
			graphicsPath.AddArc(new Rectangle(0, this.Height - 6, 5, 5), 90f, 90f);
			graphicsPath.CloseFigure();
			this.Region = new Region(graphicsPath);
		}

		/// <summary>
		/// Writes DWORD 1 on load; each exit path below writes 0 to two registry values.
		/// </summary>
		private void frmBeforeFreeClean_Load(object b, EventArgs c)
		{
			cGlobal.SetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2110721050 ^ -699931832 ^ -1417131920), (object)1, RegistryValueKind.DWord);
		}

		/// <summary>
		/// Leaves both flags false, so the caller sees neither a free clean nor a registration
		/// request.
		/// </summary>
		private void btnClose_Click(object b, EventArgs c)
		{
			cGlobal.SetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1575030811 ^ -1575073593), (object)0, RegistryValueKind.DWord);
			cGlobal.SetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(451935042 - -1982775110) ^ -1860405996), (object)0, RegistryValueKind.DWord);
			this.Close();
		}

		/// <summary>
		/// The flag is set before the registry writes, so if a write throws, the flag stays true,
		/// the form stays open and only a log entry records the error.
		/// </summary>
		private void btnFreeClean_Click(object b, EventArgs c)
		{
			try
			{
				StartFreeClean = true;
				cGlobal.SetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1328104876 - -775271754) ^ 2103336404), (object)0, RegistryValueKind.DWord);
				cGlobal.SetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2103097069 ^ 2102950257), (object)0, RegistryValueKind.DWord);
				this.Close();
			}
			catch (Exception ex)
			{
				logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1625875047 ^ -1625961857), ex.Message);
			}
		}

		/// <summary>
		/// If Process.Start throws, the registry writes and Close are skipped and the form stays
		/// open with ShowRegistration already true.
		/// </summary>
		private void btnUpgrade_Click(object b, EventArgs c)
		{
			try
			{
				ShowRegistration = true;
				Process.Start(cGlobal.BuildUrl(cGlobal.Pn2wMTs2jp, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1312652279 ^ 1312793571)));
				cGlobal.SetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1414015566 ^ -1414040944), (object)0, RegistryValueKind.DWord);
				cGlobal.SetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1569664117 >> 6 ^ 24441645), (object)0, RegistryValueKind.DWord);
				this.Close();
			}
			catch (Exception ex)
			{
				logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-616432229 ^ -616473949), ex.Message);
			}
		}

		/// <summary>
		/// Follows the same order and failure path as btnUpgrade_Click; only the second argument to
		/// BuildUrl differs.
		/// </summary>
		private void btnBuyNow_Click(object b, EventArgs c)
		{
			try
			{
				ShowRegistration = true;
				Process.Start(cGlobal.BuildUrl(cGlobal.Pn2wMTs2jp, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-163666758 ^ -163808014)));
				cGlobal.SetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~710865720 ^ -710824987), (object)0, RegistryValueKind.DWord);
				cGlobal.SetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(859449496 + 1464592982) ^ -1971004046), (object)0, RegistryValueKind.DWord);
				this.Close();
			}
			catch (Exception ex)
			{
				logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1505074975 ^ 1505048615), ex.Message);
			}
		}

		/// <summary>
		/// There is no try/catch here, so an exception from Process.Start or a registry write
		/// leaves this handler without closing the form.
		/// </summary>
		private void linkUpgradeToFull_LinkClicked(object b, LinkLabelLinkClickedEventArgs c)
		{
			ShowRegistration = true;
			Process.Start(cGlobal.BuildUrl(cGlobal.Pn2wMTs2jp, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2136986629 ^ 2136804469)));
			cGlobal.SetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1266023599 ^ -1265982349), (object)0, RegistryValueKind.DWord);
			cGlobal.SetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1509369002 << 1 ^ 1276344624), (object)0, RegistryValueKind.DWord);
			this.Close();
		}

		/// <summary>
		/// Message 132 is the Win32 non-client hit test. A result of 1 (client area) is rewritten
		/// to 2, the HT_CAPTION value, so pressing empty client area drags the window. All other
		/// messages pass through unchanged.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			int msg = m.Msg;
			if (msg != 132)
			{
				base.WndProc(ref m);
				return;
			}
			base.WndProc(ref m);
			bool num = (int)m.Result == 1;
			if (num)
			{
				m.Result = (IntPtr)2;
			}
		}

		private void frmBeforeFreeClean_MouseDown(object b, MouseEventArgs c)
		{
			isDragging = true;
		}

		/// <summary>
		/// Places the form's top-left corner on the screen cursor position while isDragging is
		/// true, without using any stored offset.
		/// </summary>
		private void frmBeforeFreeClean_MouseMove(object b, MouseEventArgs c)
		{
			bool dragging = isDragging;
			if (dragging)
			{
				this.Location = Cursor.Position;
			}
		}

		private void frmBeforeFreeClean_MouseUp(object b, MouseEventArgs c)
		{
			isDragging = false;
		}

		/// <summary>
		/// Raises the form within the z-order once it first appears; any exception is ignored.
		/// </summary>
		private void frmBeforeFreeClean_Shown(object b, EventArgs c)
		{
			try
			{
				this.BringToFront();
			}
			catch (Exception)
			{
			}
		}
	}
}
