using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalsaDex;

namespace CalsaDex.UserControls
{
	public partial class ucScanner : UserControl
	{
		private Label lblCurrentFile, lblFoundCount, FRiG0eT789N, RxwGhOvFHTr, AmTGhIxnQ0t, cEJGhNyKl6r, lblScanningThreat, lblProductName, lblVendorDetected,
			lblChromeCount, lblChromeCCCount, lblOperaCount, lblOperaCCCount, lblScanStatus, lblLogoName, lblHeading1, lblHeading2, lblHeading3, lblHeading4,
			lblHeading5, lblMaxTitle, lblDescription1, lblDescription2, lblDescription3, lblDescription4, lblDescription5, lblSubTitle, lblStatusValue,
			lblStatusCaption, lblScanSummary, lblScanResultsTitle, lblScanNowMaxTitle, lblDetails, lblItemsFound, lblProgressLog, lblScaning, lblScannedServer,
			lblServerNameBanner, label_PIIText, label_CurrProcessing, lblStatProgress, lblAction,
			lblFile, lblCurrentItem, lblStatus, lblRedactTitle, lblPath, labelStatus, lblProcessingInformation;
		private cLabel TZQG0d8s4a3;
		public Label lbScanStatus;
		private cMultiResButton QthG0mDJkGc;
		private System.Windows.Forms.cButton tV6G0XRmtSO, kO5G0Pj0euq, diJG0BmCQ6f, btnReport, btnScanResults, btnGoSecondary, btnBack, btnShowFix, btnCleanThreat,
			btnAdvancedFix, ActionButton, btnScan_Search, btbScan_DeleteItems, btnStart, btnStop, cmdDelete, cmdScan;
		public System.Windows.Forms.cButton btnScanAll, btnScanAllPre, btnTabRefresh;
		private PictureBox ieIcon, firefoxIcon, LJtGhzYfr7E, TYtG0ujY25s, picGrabing, wtoGhjts5nk, VipGh8jGqcu, fileSystemResultIndicator, LJ8GhfLRYIA,
			RVrG0cgsN3y, EHbGh2twTlp, pb_ItemsFound, pbScanning;
		private CustomPanel IdVG0t4U84S, q94GhltSqq7, fppGhq9DOgt, zRhG0KFQW72, QcwGhv9sKS1, W51GhVEQKQo, ynBG0nFkoiJ, sThG09r2Urb, UUCGhQcw6r1, Dg1G0s8nLtM,
			RestoreFileDeleter, pnlThunderbirdResult, pnlOEWinMailResult, pnlScanProgress, pnlScanResult, pnlLayout1, pnlLayout2, pnlLayout3, pnlLayout4,
			pnlLayout5, pnlLayout6, pnlLayout7, pnlLayout8, pnlLayout9, pnlLayout10, pnlLayout11, pnlLayout12, pnlLayout13, pnlLayout14, pnlLayout15,
			panel_SPMay8, panel_SPMay8_NameAbbvNotEN, panel_Search, panel_Searching, panelProcessingInformation, pnlRedactInfo, pnlAdditionalInfo;
		public TableLayoutPanel tlpData, tblShowLogsBelowDrivers;
		public GroupBox grp_IdentityType;
		public cTab tabScanner;
		public TabPage tabResult;
		private ProgressBar pbScanProgress, WrkGh7K3Rfd, pbRedact, currProgresspanel, seconderyProgress, pgrExtract;
		private ToolTip ttClearShred;
		private RadioButton rbClearShred;
		private CheckBox cbxSelectAll, cbRedact;
		private DataGridView dgvStart, dgvupdstatus;
		private ToolStrip toolStrip1, pToolstrip;
		private ToolStripMenuItem cleanToolStripMenuItem;
		private BackgroundWorker bwSorting;
		private Timer tScanResultPanel;

		private void InitializeComponent()
		{
			this.components = new Container();
			this.SuspendLayout();
			Label[] labels = {
				lblCurrentFile = new Label(), lblFoundCount = new Label(), FRiG0eT789N = new Label(), RxwGhOvFHTr = new Label(), AmTGhIxnQ0t = new Label(),
				cEJGhNyKl6r = new Label(), lblScanningThreat = new Label(), lblProductName = new Label(), lblVendorDetected = new Label(), lblChromeCount = new Label(),
				lblChromeCCCount = new Label(), lblOperaCount = new Label(), lblOperaCCCount = new Label(), lblScanStatus = new Label(), lblLogoName = new Label(),
				lblHeading1 = new Label(), lblHeading2 = new Label(), lblHeading3 = new Label(), lblHeading4 = new Label(), lblHeading5 = new Label(),
				lblMaxTitle = new Label(), lblDescription1 = new Label(), lblDescription2 = new Label(), lblDescription3 = new Label(), lblDescription4 = new Label(),
				lblDescription5 = new Label(), lblSubTitle = new Label(), lblStatusValue = new Label(), lblStatusCaption = new Label(), lblScanSummary = new Label(),
				lblScanResultsTitle = new Label(), lblScanNowMaxTitle = new Label(), lblDetails = new Label(), lblItemsFound = new Label(), lblProgressLog = new Label(),
				lblScaning = new Label(), lblScannedServer = new Label(), lblServerNameBanner = new Label(), label_PIIText = new Label(), label_CurrProcessing = new Label(), lblStatProgress = new Label(),
				lblAction = new Label(), lblFile = new Label(), lblCurrentItem = new Label(), lblStatus = new Label(), lblRedactTitle = new Label(), lblPath = new Label(),
				labelStatus = new Label(), lblProcessingInformation = new Label(), TZQG0d8s4a3 = new cLabel(), lbScanStatus = new Label(), SelectedCountLbl = new Label() };
			System.Windows.Forms.cButton[] buttons = {
				tV6G0XRmtSO = new System.Windows.Forms.cButton(), kO5G0Pj0euq = new System.Windows.Forms.cButton(), diJG0BmCQ6f = new System.Windows.Forms.cButton(),
				btnReport = new System.Windows.Forms.cButton(), btnScanResults = new System.Windows.Forms.cButton(), btnGoSecondary = new System.Windows.Forms.cButton(),
				btnBack = new System.Windows.Forms.cButton(), btnShowFix = new System.Windows.Forms.cButton(), btnCleanThreat = new System.Windows.Forms.cButton(),
				btnAdvancedFix = new System.Windows.Forms.cButton(), ActionButton = new System.Windows.Forms.cButton(), btnScan_Search = new System.Windows.Forms.cButton(),
				btbScan_DeleteItems = new System.Windows.Forms.cButton(), btnStart = new System.Windows.Forms.cButton(), btnStop = new System.Windows.Forms.cButton(),
				cmdDelete = new System.Windows.Forms.cButton(), cmdScan = new System.Windows.Forms.cButton(), btnScanAll = new System.Windows.Forms.cButton(),
				btnScanAllPre = new System.Windows.Forms.cButton(), btnTabRefresh = new System.Windows.Forms.cButton(), btnReScan = new System.Windows.Forms.cButton(),
				Scan_Result_btnGo = new System.Windows.Forms.cButton() };
			PictureBox[] icons = {
				ieIcon = new PictureBox(), firefoxIcon = new PictureBox(), LJtGhzYfr7E = new PictureBox(), TYtG0ujY25s = new PictureBox(), picGrabing = new PictureBox(),
				wtoGhjts5nk = new PictureBox(), VipGh8jGqcu = new PictureBox(), fileSystemResultIndicator = new PictureBox(), LJ8GhfLRYIA = new PictureBox(),
				RVrG0cgsN3y = new PictureBox(), EHbGh2twTlp = new PictureBox(), pb_ItemsFound = new PictureBox(), pbScanning = new PictureBox(), pbIcon = new PictureBox() };
			CustomPanel[] panels = {
				IdVG0t4U84S = new CustomPanel(), q94GhltSqq7 = new CustomPanel(), fppGhq9DOgt = new CustomPanel(), zRhG0KFQW72 = new CustomPanel(),
				QcwGhv9sKS1 = new CustomPanel(), W51GhVEQKQo = new CustomPanel(), ynBG0nFkoiJ = new CustomPanel(), sThG09r2Urb = new CustomPanel(),
				UUCGhQcw6r1 = new CustomPanel(), Dg1G0s8nLtM = new CustomPanel(), RestoreFileDeleter = new CustomPanel(), pnlThunderbirdResult = new CustomPanel(),
				pnlOEWinMailResult = new CustomPanel(), pnlScanProgress = new CustomPanel(), pnlScanResult = new CustomPanel(), pnlLayout1 = new CustomPanel(),
				pnlLayout2 = new CustomPanel(), pnlLayout3 = new CustomPanel(), pnlLayout4 = new CustomPanel(), pnlLayout5 = new CustomPanel(),
				pnlLayout6 = new CustomPanel(), pnlLayout7 = new CustomPanel(), pnlLayout8 = new CustomPanel(), pnlLayout9 = new CustomPanel(),
				pnlLayout10 = new CustomPanel(), pnlLayout11 = new CustomPanel(), pnlLayout12 = new CustomPanel(), pnlLayout13 = new CustomPanel(),
				pnlLayout14 = new CustomPanel(), pnlLayout15 = new CustomPanel(), panel_SPMay8 = new CustomPanel(), panel_SPMay8_NameAbbvNotEN = new CustomPanel(),
				panel_Search = new CustomPanel(), panel_Searching = new CustomPanel(), panelProcessingInformation = new CustomPanel(), pnlRedactInfo = new CustomPanel(),
				pnlAdditionalInfo = new CustomPanel(), cpScanResItemCount = new CustomPanel(), customPanel2 = new CustomPanel(), customPanel3 = new CustomPanel(),
				cplScanningBottom = new CustomPanel() };
			ProgressBar[] bars = {
				pbScanProgress = new ProgressBar(), WrkGh7K3Rfd = new ProgressBar(), pbRedact = new ProgressBar(),
				currProgresspanel = new ProgressBar(), seconderyProgress = new ProgressBar(), pgrExtract = new ProgressBar() };
			RadioButton[] radios = {
				rbClearShred = new RadioButton() };
			cDataGridView[] grids = {
				dataGridView1 = new cDataGridView(), dataGridView2 = new cDataGridView(), dataGridView3 = new cDataGridView(), dataGridView4 = new cDataGridView(),
				dataGridView5 = new cDataGridView(), dataGridView6 = new cDataGridView(), dataGridView7 = new cDataGridView(), dataGridView8 = new cDataGridView(),
				dataGridView9 = new cDataGridView(), dataGridView10 = new cDataGridView() };
			cResultTabButtonPb[] resultButtons = {
				btnIEResult = new cResultTabButtonPb(), btnFirefoxResult = new cResultTabButtonPb(), btnOEWinMailResult = new cResultTabButtonPb(),
				btnMSOutlookResult = new cResultTabButtonPb(), btnFileSystemResult = new cResultTabButtonPb(), btnRegistryResult = new cResultTabButtonPb(),
				btnOperaResult = new cResultTabButtonPb(), btnChromeResult = new cResultTabButtonPb(), btnThunderbirdResult = new cResultTabButtonPb() };
			cResultTabButton[] subTabs = {
				resultTabButton1 = new cResultTabButton(), resultTabButton2 = new cResultTabButton(), resultTabButton3 = new cResultTabButton(),
				resultTabButton4 = new cResultTabButton() };
			QthG0mDJkGc = new cMultiResButton();
			chkShowInformation = new cCheckBox();
			cbxSelectAll = new CheckBox();
			cbRedact = new CheckBox();
			tlpData = new TableLayoutPanel();
			tblShowLogsBelowDrivers = new TableLayoutPanel();
			grp_IdentityType = new GroupBox();
			tabScanner = new cTab();
			tabResult = new TabPage();
			tabResults = new cTab();
			ttClearShred = new ToolTip(this.components);
			dgvStart = new DataGridView();
			dgvupdstatus = new DataGridView();
			toolStrip1 = new ToolStrip();
			pToolstrip = new ToolStrip();
			cleanToolStripMenuItem = new ToolStripMenuItem();
			toolStrip1.Items.Add(cleanToolStripMenuItem);
			backgroundWorker1 = new BackgroundWorker();
			backgroundWorker2 = new BackgroundWorker();
			backgroundWorker3 = new BackgroundWorker();
			bwSorting = new BackgroundWorker();
			tScanResultPanel = new Timer(this.components);

			// Result tabs: 0 IE, 1 Firefox, 2 Outlook Express/Windows Mail, 3 Outlook, 4 file system, 5 registry, 6 Opera, 7 Chrome.
			TabPage[] pages = { tabPage1 = new TabPage(), tabPage2 = new TabPage(), tabPage3 = new TabPage(), tabPage4 = new TabPage(),
				tabPage5 = new TabPage(), tabPage6 = new TabPage(), tabPage7 = new TabPage(), tabPage8 = new TabPage() };
			tabResults.TabPages.AddRange(pages);
			tabResults.Dock = DockStyle.Fill;
			for (int i = 0; i < 6; i++)
				pages[i].Controls.Add(grids[i]);
			// Opera and Chrome: a bar of two views above their two grids; the card grid lies in front, shown or hidden by its view.
			for (int i = 6; i < 8; i++)
			{
				Panel bar = new Panel { Dock = DockStyle.Top, Height = 30 }, body = new Panel { Dock = DockStyle.Fill };
				bar.Controls.AddRange(new Control[] { subTabs[9 - i], subTabs[7 - i] });
				body.Controls.AddRange(new Control[] { grids[2 * i - 5], grids[2 * i - 6] });
				pages[i].Controls.AddRange(new Control[] { body, bar });
			}
			foreach (cDataGridView g in grids)
			{
				g.Dock = DockStyle.Fill;
				g.AllowUserToAddRows = false;
				// A tick is set by the grid's cell-click handler (mouse or Space), never edited in place.
				g.ReadOnly = true;
				g.RowHeadersVisible = false;
				g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
				g.MouseClick += ResultGrid_MouseClick;
				g.CellMouseClick += ResultGrid_CellMouseClick;
			}
			dataGridView8.Visible = dataGridView10.Visible = false;
			foreach (cResultTabButton b in subTabs)
			{
				b.Dock = DockStyle.Left;
				b.Width = 200;
				// Each view button is named by its place.
				b.Name = "resultTabButton" + (System.Array.IndexOf(subTabs, b) + 1);
			}
			dataGridView1.CellClick += ResultGrid_CellClick;
			dataGridView2.CellClick += Grid2_CellClick;
			dataGridView3.CellClick += Grid4_CellClick;
			dataGridView4.CellClick += Grid3_CellClick;
			dataGridView5.CellClick += Grid5_CellClick;
			dataGridView6.CellClick += Grid6_CellClick;
			dataGridView8.CellClick += ResultGrid_CellClick;
			dataGridView9.CellClick += ResultGrid_CellClick;
			// Mono raises no CellClick (row -1) for a column-header click, only ColumnHeaderMouseClick: the header's select-all box reaches the same handlers by it
			// (under .NET the header click already raises CellClick). And Mono raises a row's CellClick as the button goes down, before it
			// selects the row (.NET on release, after): the row is selected first, as the tick handlers count a tick on a selected row only.
			if (System.Type.GetType("Mono.Runtime") != null)
			{
				foreach (cDataGridView g in grids)
					g.CellMouseDown += (s, e) => { if (e.Button == MouseButtons.Left && e.RowIndex >= 0) g.Rows[e.RowIndex].Selected = true; };
				dataGridView2.ColumnHeaderMouseClick += (s, e) => Grid2_CellClick(s, new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex));
				dataGridView3.ColumnHeaderMouseClick += (s, e) => Grid4_CellClick(s, new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex));
				dataGridView4.ColumnHeaderMouseClick += (s, e) => Grid3_CellClick(s, new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex));
				dataGridView5.ColumnHeaderMouseClick += (s, e) => Grid5_CellClick(s, new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex));
				dataGridView6.ColumnHeaderMouseClick += (s, e) => Grid6_CellClick(s, new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex));
				dataGridView7.ColumnHeaderMouseClick += (s, e) => DetailGrid_CellClick(s, new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex));
				dataGridView10.ColumnHeaderMouseClick += (s, e) => pdVGpEReIpi(s, new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex));
			}
			dataGridView1.SizeChanged += OnScanGridSizeChanged;
			dataGridView2.SizeChanged += OnPanel1SizeChanged;
			dataGridView3.SizeChanged += OnFileGridSizeChanged;
			dataGridView4.SizeChanged += ucScanner_panel2Sizechanged;
			dataGridView5.SizeChanged += OnDetailGridSizeChanged;
			dataGridView6.SizeChanged += OnSummaryGridSizeChanged;
			dataGridView1.DataError += dgBrowsersAppLog_DataError;
			dataGridView2.DataError += dgBrowsersIndexDat_DataError;
			dataGridView3.DataError += dgEmailDbx_DataError;
			dataGridView4.DataError += dgOutLookNSF_DataError;
			dataGridView5.DataError += dgBrowsersSessionRecovery_DataError;
			dataGridView6.DataError += dgSuggestionsIEFilesEntries_DataError;
			dataGridView9.DataError += dgSuggestionsIEFilesSessionEntries_DataError;
			dataGridView10.DataError += dgSuggestionsCookiesEntries_DataError;
			dataGridView4.CellFormatting += dgScanRedaction_CellFormatting;
			dataGridView5.CellFormatting += dgScanITemDetails_CellFormatting;
			dataGridView5.MouseDown += dgScanITemDetails_MouseDown;
			dataGridView5.CellDoubleClick += dgShredResults_CellMouseDoubleClick;
			dataGridView6.CellFormatting += dgScanEncryption_CellFormatting;
			dataGridView6.CellPainting += RegistryGrid_CellPainting;
			dataGridView7.CellClick += DetailGrid_CellClick;
			dataGridView7.CellPainting += DetailGrid_CellPainting;
			dataGridView7.DataError += DetailGrid_DataError;
			dataGridView7.Resize += DetailGrid_Resize;
			dataGridView7.RowsAdded += DetailGrid_RowsAdded;
			dataGridView7.Sorted += DetailGrid_Sorted;
			dataGridView8.CellPainting += ResultGrid_CellPainting;
			dataGridView8.DataError += ResultGrid_DataError;
			dataGridView8.Resize += ResultGrid_Resize;
			dataGridView8.RowsAdded += ResultGrid_RowsAdded;
			dataGridView8.Sorted += ResultGrid_Sorted;
			dataGridView9.RowsAdded += NpQGpICeAUO;
			dataGridView9.Sorted += RI8Gpl4Dbfo;
			dataGridView10.CellClick += pdVGpEReIpi;
			dataGridView10.CellPainting += W94GpWSs2lW;
			dataGridView10.Resize += LrBGpJQluRE;
			dataGridView10.RowsAdded += KW9GpOi5NXs;
			dataGridView10.Sorted += g3MGpxUDfPn;
			tabResults.SelectedIndexChanged += OnResultTabChanged;
			tabResults.SelectedIndexChanged += (s, e) => ShowSelectedCount(TickedCount());

			// Source buttons above the results, each showing its tab.
			customPanel2.Dock = DockStyle.Top;
			customPanel2.Height = 64;
			int x = 0;
			foreach (cResultTabButtonPb b in resultButtons)
			{
				b.SetBounds(x, 0, 96, 60);
				x += 98;
				customPanel2.Controls.Add(b);
			}
			btnOperaResult.Text = lang.cResourceManager.LoadString("strWhatToSearch_Opera");
			btnIEResult.Click += ShowSaResults_Click;
			btnFirefoxResult.Click += ShowPeResults_Click;
			btnOEWinMailResult.Click += ShowSecondSectionResults_Click;
			btnMSOutlookResult.Click += ShowRegResults_Click;
			btnFileSystemResult.Click += ShowIflResults_Click;
			btnRegistryResult.Click += ShowDirResults_Click;
			btnOperaResult.Click += ScanResultTab_CheckedChanged;
			btnChromeResult.Click += QwgGpUYheAd;
			resultTabButton1.Click += W0vGpvDvnJE;
			resultTabButton2.Click += btnScanResTabFindings_CheckedChanged;
			resultTabButton3.Click += gcjGpCDKfxk;
			resultTabButton4.Click += btnScanEncrResultTab_CheckedChanged;

			// Progress of a scan: one image per source, the current item, the found count and the stop button.
			cplScanningBottom.Dock = DockStyle.Bottom;
			cplScanningBottom.Height = 72;
			pbScanProgress.SetBounds(4, 4, 400, 16);
			lblCurrentFile.SetBounds(4, 24, 400, 16);
			lblFoundCount.SetBounds(4, 44, 200, 16);
			x = 410;
			foreach (PictureBox p in new[] { ieIcon, firefoxIcon, LJtGhzYfr7E, TYtG0ujY25s, picGrabing, wtoGhjts5nk, VipGh8jGqcu, fileSystemResultIndicator, LJ8GhfLRYIA, RVrG0cgsN3y })
			{
				p.SetBounds(x, 4, 20, 20);
				p.Visible = p == RVrG0cgsN3y;
				x += 22;
			}
			QthG0mDJkGc.SetBounds(640, 4, 80, 28);
			QthG0mDJkGc.Text = lang.cResourceManager.LoadString("Scanner_Stop");
			QthG0mDJkGc.Click += iBtnStop_Click;
			diJG0BmCQ6f.Click += LU2GprADGVH;
			Scan_Result_btnGo.SetBounds(640, 36, 80, 28);
			Scan_Result_btnGo.Click += OpenFreeCleaningForm_24Hours;
			tV6G0XRmtSO.SetBounds(724, 36, 80, 28);
			tV6G0XRmtSO.Text = lang.cResourceManager.LoadString("Scanner_Cancel");
			tV6G0XRmtSO.Click += btnShredExcludeFiles_Click;
			btnReScan.SetBounds(724, 4, 80, 28);
			btnReScan.Click += btnReScan_Click;
			SelectedCountLbl.SetBounds(210, 42, 60, 24);
			SelectedCountLbl.Text = "0";
			chkShowInformation.SetBounds(280, 44, 120, 20);
			chkShowInformation.CheckedChanged += chkShowInformation_CheckedChanged;
			cplScanningBottom.Controls.AddRange(new Control[] { pbScanProgress, lblCurrentFile, lblFoundCount, QthG0mDJkGc, Scan_Result_btnGo, tV6G0XRmtSO,
				btnReScan, SelectedCountLbl, chkShowInformation });
			cplScanningBottom.Controls.AddRange(icons.Take(10).ToArray());

			// Items found so far and the panel shown while selected items are removed.
			cpScanResItemCount.Dock = DockStyle.Bottom;
			cpScanResItemCount.Height = 24;
			TZQG0d8s4a3.Dock = DockStyle.Fill;
			EHbGh2twTlp.Dock = DockStyle.Left;
			cpScanResItemCount.Controls.AddRange(new Control[] { TZQG0d8s4a3, EHbGh2twTlp });
			q94GhltSqq7.Dock = DockStyle.Bottom;
			q94GhltSqq7.Height = 60;
			q94GhltSqq7.Visible = false;
			WrkGh7K3Rfd.Dock = DockStyle.Bottom;
			foreach (Control c in new Control[] { FRiG0eT789N, RxwGhOvFHTr, AmTGhIxnQ0t, cEJGhNyKl6r })
				c.Dock = DockStyle.Top;
			q94GhltSqq7.Controls.AddRange(new Control[] { WrkGh7K3Rfd, cEJGhNyKl6r, AmTGhIxnQ0t, RxwGhOvFHTr, FRiG0eT789N });

			// Everything else the code reads or toggles is kept in a hidden holder.
			customPanel3.Visible = false;
			customPanel3.Controls.AddRange(labels.Where(l => l.Parent == null).ToArray());
			customPanel3.Controls.AddRange(buttons.Where(b => b.Parent == null).ToArray());
			customPanel3.Controls.AddRange(icons.Where(p => p.Parent == null).ToArray());
			customPanel3.Controls.AddRange(panels.Where(p => p.Parent == null && p != customPanel3).ToArray());
			customPanel3.Controls.AddRange(bars.Where(b => b.Parent == null).ToArray());
			customPanel3.Controls.AddRange(radios);
			customPanel3.Controls.AddRange(new Control[] { cbxSelectAll, cbRedact, tlpData, tblShowLogsBelowDrivers, grp_IdentityType, tabScanner, dgvStart, dgvupdstatus, toolStrip1, pToolstrip });
			tabScanner.TabPages.Add(tabResult);
			IdVG0t4U84S.Visible = false;
			tScanResultPanel.Tick += tScanResultPanel_Tick;

			// The three workers behind shred, secure shred and exclude.
			backgroundWorker1.DoWork += btnscanner_DoWork;
			backgroundWorker1.RunWorkerCompleted += bgwScanner_RunWorkerCompleted;
			backgroundWorker2.DoWork += bgwShredWithSecurity_DoWork;
			backgroundWorker2.RunWorkerCompleted += bgwShredWithSecurity_RunWorkerCompleted;
			backgroundWorker3.DoWork += bgwExclude_DoWork;
			backgroundWorker3.RunWorkerCompleted += bgwExclude_RunWorkerCompleted;

			this.Controls.AddRange(new Control[] { tabResults, q94GhltSqq7, cpScanResItemCount, cplScanningBottom, customPanel2, customPanel3 });
			this.Name = "ucScanner";
			this.Size = new Size(900, 560);
			this.ResumeLayout(false);
		}
	}
}
