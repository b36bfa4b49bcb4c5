/*
 * Shows a borderless dialog that reports how many traces were cleaned and how many remain, and
 * lets the user either start a free clean or skip it. The constructor builds the controls, applies
 * fonts and logos for the current language, centers the dialog over cGlobal.MainForm and fills
 * localized texts. The Load handler then fills the counts and messages from TracesFixed,
 * TracesLeft, Context and Description, so those must be assigned before the dialog is shown. The
 * buttons record the user's choice in StartFreeClean, StartOneTimeFreeClean, ShowRegistration and
 * cShredExcludeBox.bDeletePdf, then close the dialog. LoadScanResultTable separately reads a
 * serialized result table from the SQLite database.
 */
using ElreTia;
using Microsoft.Win32;
using System.Net.Cache;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.Data.SQLite;
using System.Runtime.InteropServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Web;
using System.Windows.Forms;
using System.Data;
using static ElreTia.cEnums;

namespace CalsaDex
{
	public partial class frm24HoursFreeClean : Form
    {
        /// <summary>
        /// Its Logging, Area and ClassName are set in InitLogger; the click handlers and
        /// LoadScanResultTable write caught exception messages through it.
        /// </summary>
        private ElreTia.cLogger mLogger = new cLogger();
		/// <summary>
		/// TracesFixed and TracesLeft are read only in the Load handler, so values assigned after
		/// construction but before the form is shown still reach the labels.
		/// </summary>
		public int TracesFixed { get; set; }
		public int TracesLeft { get; set; }
		/// <summary>
		/// Context only acts as a switch: lblContext shows Description only when both Context and
		/// Description are non-null, and otherwise shows a localized default.
		/// </summary>
		internal string Context { get; set; }
		internal string Description { get; set; }
        /// <summary>
        /// Gets or sets the start free clean.
        /// </summary>
        /// <value>The start free clean.</value>
		public bool StartFreeClean { get; set; }
		/// <summary>
		/// Gets or sets the show registration.
		/// </summary>
		/// <value>The show registration.</value>
		public bool ShowRegistration { get; set; }
		/// <summary>
		/// Gets or sets the start one time free clean.
		/// </summary>
		/// <value>The start one time free clean.</value>
		public bool StartOneTimeFreeClean { get; set; }
		private bool IsPDFSelected;
		private int PDFCount;

		/// <summary>
		/// pdfCount is compared with TracesLeft in btnViewPurchasePage_Click to tell whether every
		/// remaining trace is a PDF; isPDFSelected decides whether the user is asked about
		/// shredding PDFs at all.
		/// </summary>
		public frm24HoursFreeClean(int pdfCount, bool isPDFSelected = false)
		{
            TracesFixed = 0;
			TracesLeft = 0;
			Context = null;
			Description = null;
            StartFreeClean = false;
			ShowRegistration = false;
			StartOneTimeFreeClean = false;
			IsPDFSelected = false;
			PDFCount = 0;
			// InitializeComponent must run first, because setFonts and InitCustom assign to the
			// controls it creates.
			this.InitializeComponent();
			// setFonts runs before InitCustom, so InitCustom's later choices win: for Russian the
			// header ends up with AppFontNormalBold, not the AppFontMoreBigBold set here.
			this.setFonts();
			
			Point p;

            // Centering is skipped when there is no main form or it has been disposed, and the
            // designer's start position is kept.
            if (cGlobal.MainForm != null && cGlobal.MainForm.IsDisposed == false)
            {
                this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                p = cGlobal.MainForm.Location;
                // Example: main form at (100, 50), sized 800x600, dialog sized 500x400 gives X =
                // 100 + (800 - 500) / 2 = 250 and Y = 50 + (600 - 400) / 2 = 150.
                p.X = p.X + (cGlobal.MainForm.Size.Width - this.Width) / 2;
                p.Y = p.Y + (cGlobal.MainForm.Size.Height - this.Height) / 2;
                this.Location = p;
            }

            this.Text = cGlobal.GetProductName();
			IsPDFSelected = isPDFSelected;
			PDFCount = pdfCount;
            InitLogger();
            // Fills localized texts and sizes that do not depend on the trace counts;
            // count-dependent text waits for the Load handler.
            InitCustom();
		}

        private void InitLogger()
        {
            mLogger.Logging = cGlobal.Logging;
            mLogger.Area = cGlobal.GetProductName();
            mLogger.ClassName = "frm24HoursFreeClean";
        }

        private void InitCustom()
        {
            try
            {
                //Initialize the labels
                this.label6.Visible = false;

                // The resource key is built from the locale tag with hyphens turned into
                // underscores; for example "en-US" gives "USmsg_en_US". The product name is placed
                // into the loaded format string.
                this.lblDescription.Text = String.Format(lang.cResourceManager.LoadString("USmsg_" + cGlobal.LocalLangTag.Replace("-", "_")), cGlobal.GetProductName());
                this.lblTitle.Text = lang.cResourceManager.LoadString("USmsg_AccessRights");
                this.btnViewPurchasePage.Text = lang.cResourceManager.LoadString("Policy_More");
                this.btnClose.Text = lang.cResourceManager.LoadString("Policy_Reject");
                this.lblContext.Text = String.Format(lang.cResourceManager.LoadString("USmsg_Detail_" + cGlobal.LocalLangTag.Replace("-", "_")), cGlobal.GetProductName());
                this.lblHeader.Text = lang.cResourceManager.LoadString("USmsg_MoneysBack");
                this.label6.Text = lang.cResourceManager.LoadString("USmsg_Number");

                // In this setup type the main button is relabeled as a free-clean button and given
                // a note. Its 150x35 size can be replaced below for Russian, French and Brazilian
                // Portuguese, which run afterwards and set 236x35.
                if (cGlobal.SetupType == cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER)
                {
                    this.btnViewPurchasePage.Text = lang.cResourceManager.LoadString("Clean_Free_Button_Text");
                    this.btnViewPurchasePage.Size = new Size(150, 35);
                    this.lblNote.Text = lang.cResourceManager.LoadString("Clean_Free_One_Time_Msg");
                }

                if (lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                {
                    string currentLang = lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();

                    // English and a null language setting keep the designer sizes and fonts; only
                    // the listed languages get wider buttons.
                    if (currentLang != "en")
                    {
                        switch (currentLang)
                        {
                            case "ru": // Russia
                                this.lblHeader.Font = cGlobal.AppFontNormalBold;
                                this.btnViewPurchasePage.Size = new Size(236, 35);
                                break;

                            case "fr": // France
                            case "pt-br": // Brasiliveerieuse :)
                                this.btnViewPurchasePage.Size = new Size(236, 35);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Assigns shared fonts first, then for every language other than English switches
        /// lblDescription to a smaller font and, per language, enlarges the header and swaps the
        /// money-back logo for a localized image. Languages missing from the switch keep the
        /// default logo. Exceptions are caught and ignored, so a failure part-way leaves the
        /// earlier assignments in place.
        /// </summary>
        public void setFonts()
        {
            //Set proper fonts on labels and buttons
            try
            {
                lblContext.Font = cGlobal.AppFontBigRegular;
                lblTitle.Font = cGlobal.AppFontBigBold;
                label6.Font = cGlobal.AppFontBigRegular;
                lblDescription.Font = cGlobal.AppFontBigRegular;
                lblHeader.Font = cGlobal.AppFontUKTitleBold;
                lblTracesLeft.Font = cGlobal.AppFontNormalRegular;
                label7.Font = cGlobal.AppFontBiggestBold;

                // SetButtonFont is used for the multi-state buttons rather than the Font property;
                // Russian later shrinks the purchase button to AppFontSmallRegular.
                cGlobal.SetButtonFont(btnViewPurchasePage, cGlobal.AppFontBigBold);
                cGlobal.SetButtonFont(btnClose, cGlobal.AppFontBigBold);

                lblMsg.Font = cGlobal.AppFontMoreBigRegular;
                lblTracesCleaned.Font = cGlobal.AppFontNormalRegular;

                if (lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                {
                    string currentLang = lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();

                    if (currentLang != "en")
                    {
                        lblTitle.Font = cGlobal.AppFontBigBold;
                        lblDescription.Font = cGlobal.AppFontNormalRegular;

                        switch (currentLang)
                        {
                            case "dk": // Denmark
                                lblHeader.Font = cGlobal.AppFontMoreBigBold;
                                pnlSalesAlert.Image = CalsaDex.Properties.Resources.moneyback_logo_danish;
                                break;
                            case "nl": // Netherlands : Dutch
                                    pnlSalesAlert.Image = CalsaDex.Properties.Resources.moneyback_logo_nl;
                                lblHeader.Font = cGlobal.AppFontMoreBigBold;
                                break;
                            case "it": // Italy
                                lblHeader.Font = cGlobal.AppFontMoreBigBold;
                                pnlSalesAlert.Image = CalsaDex.Properties.Resources.moneyback_logo_italian;
                                break;
                            case "fr": // France
                                lblHeader.Font = cGlobal.AppFontMoreBigBold;
                                pnlSalesAlert.Image = CalsaDex.Properties.Resources.moneyback_logo_fr;
                                break;
                            case "de": // Germany
                                lblHeader.Font = cGlobal.AppFontMoreBigBold;
                                pnlSalesAlert.Image = CalsaDex.Properties.Resources.moneyback_logo_german;
                                break;
                            case "no": // Norway
                                lblHeader.Font = cGlobal.AppFontMoreBigBold;
                                pnlSalesAlert.Image = CalsaDex.Properties.Resources.moneyback_logo_Norweign;
                                break;
                            case "pt-br": // Brasiliveerieuse :)
                                lblHeader.Font = cGlobal.AppFontMoreBigBold;
                                pnlSalesAlert.Image = CalsaDex.Properties.Resources.moneyback_logo_pt_br;
                                break;
                            case "jp": // Japan
                                lblHeader.Font = cGlobal.AppFontMoreBigBold;
                                // Japanese, Spanish and Russian also resize label7, which holds
                                // the formatted trace count.
                                label7.Font = cGlobal.AppFont18pxSemibold;
                                pnlSalesAlert.Image = CalsaDex.Properties.Resources.moneyback_logo_japanese;
                                break;
                            case "es": // Spain
                                pnlSalesAlert.Image = CalsaDex.Properties.Resources.moneyback_logo_spanish;
                                lblHeader.Font = cGlobal.AppFontMoreBigBold;
                                label7.Font = cGlobal.AppFont22pxSemiBold;
                                break;
                            case "sv": // Sweden
                                lblHeader.Font = cGlobal.AppFontMoreBigBold;
                                pnlSalesAlert.Image = CalsaDex.Properties.Resources.moneyback_logo_swedish;
                                break;
                            case "fi": // Finland
                                lblHeader.Font = cGlobal.AppFontMoreBigBold;
                                pnlSalesAlert.Image = CalsaDex.Properties.Resources.moneyback_logo_finnish;
                                break;
                            case "ru": // Russia
                                pnlSalesAlert.Image = CalsaDex.Properties.Resources.moneyback_logo_russian;
                                lblHeader.Font = cGlobal.AppFontMoreBigBold;
                                label7.Font = cGlobal.AppFont18pxSemibold;
                                cGlobal.SetButtonFont(btnViewPurchasePage, cGlobal.AppFontSmallRegular);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Metodo para tener el popup redondo
        /// </summary>
        private void AddRoundedCornerToTheForm()
		{
			System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
			gp.StartFigure();
			gp.AddArc(new Rectangle(0, 0, 7, 7), 180, 90);
			gp.AddArc(new Rectangle(this.Width - 10, 0, 10, 10),
				-90, 90);
			gp.AddLine(this.Width, 10, this.Width, this.Height - 3);
			gp.AddArc(new Rectangle(this.Width - 6, this.Height - 6, 5, 5),
				0, 90);
			gp.AddLine(this.Width, this.Height, 0, this.Height);
			gp.AddArc(new Rectangle(0, this.Height - 6, 5, 5), 90, 90);
			gp.CloseFigure();
			this.Region = new Region(gp);
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
            try
            {
                // ShowRegistration is set before the browser is launched, so it stays true even if
                // Process.Start throws and the dialog then stays open with the error logged.
                ShowRegistration = true;
                // Opens the address cGlobal.BuildUrl builds from cGlobal.Pn2wMTs2jp and the
                // "SkipFreeClean" tag in the default handler.
                System.Diagnostics.Process.Start(cGlobal.BuildUrl(cGlobal.Pn2wMTs2jp, "SkipFreeClean"));
                this.Close();
            }
            catch (Exception ex)
            {
                mLogger.WriteLog("btnClose_Click ", ex.Message);
            }
        }

		/// <summary>
		/// Event handler for left mouse down event.
		/// </summary>
		private void frm24HoursFreeClean_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		[System.Runtime.InteropServices.DllImport("User32.dll")]
		public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

		public const int WM_NCLBUTTONDOWN = 0xA1;
		public const int HT_CAPTION = 0x2;
		[System.Runtime.InteropServices.DllImportAttribute("User32.dll")]
		public static extern bool ReleaseCapture();

		/// <summary>
		/// Event handler for the form Load event.
		/// Used to update the content of the form's controls when the form is shown.
		/// </summary>
		private void frm24HoursFreeClean_Load(object sender, EventArgs e)
		{
			string cLang;
			// A count of exactly 1 picks the singular resource keys; 0 and every larger count use
			// the plural ones.
			if (TracesLeft == 1)
			{
				if (Context != null && Description != null)
				{
					this.lblContext.Text = Description;
				}
				else
				{
					this.lblContext.Text = String.Format(lang.cResourceManager.LoadString("Private_Files_Found"), cGlobal.GetProductName());
				}

				// label7 gets the count through the same plural format key in both branches; only
				// label6 and the default context text differ by count.
				this.label7.Text = String.Format(lang.cResourceManager.LoadString("3_Traces_Cleaned_Plural_new"), TracesLeft);
				this.label6.Text = lang.cResourceManager.LoadString("6_Remaining_traces_found_during_your");
			}
			else
			{
				if (Context != null && Description != null)
				{
					this.lblContext.Text = Description;
				}
				else
				{
					this.lblContext.Text = String.Format(lang.cResourceManager.LoadString("Private_Files_Found_Plural"), cGlobal.GetProductName());
				}

				this.label7.Text = String.Format(lang.cResourceManager.LoadString("3_Traces_Cleaned_Plural_new"), TracesLeft);
                this.label6.Text = lang.cResourceManager.LoadString("6_Remaining_traces_found_during_your_Plural");
			}

            // lblMsg is set only when the count is 1 and a language setting exists, or when the
            // count is not 1; with a count of 1 and no language setting it keeps its designer
            // text.
            if (TracesLeft == 1)
            {
                if (lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                {
                    cLang = lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                    switch (cLang)
                    {
                        // Dutch uses the plural format string for the single-trace message and
                        // also overwrites label7 with it.
                        case "nl":
                            this.lblMsg.Text = String.Format(lang.cResourceManager.LoadString("3_Traces_Cleaned_Plural"), TracesLeft);
                            this.label7.Text = String.Format(lang.cResourceManager.LoadString("3_Traces_Cleaned_Plural"), TracesLeft);
                            break;
                        default:
                            this.lblMsg.Text = String.Format(lang.cResourceManager.LoadString("Clean_Free_This_Trace_Msg"), TracesLeft);
                            break;
                    }
                }
            }
            else
            {
                this.lblMsg.Text = String.Format(lang.cResourceManager.LoadString("Clean_Free_Traces_Msg"), TracesLeft);
            }

            // Both counters are shown as plain integers, for example TracesFixed = 12 and
            // TracesLeft = 3 show "12" and "3".
            this.lblTracesCleaned.Text = Convert.ToString(TracesFixed);
            this.lblTracesLeft.Text = Convert.ToString(TracesLeft);
        }

        /// <summary>
        /// Event handler for the "View Purchase Page" button's Click event.
        /// This is used to determine whether to start a quick free clean.
        /// </summary>
        private void btnViewPurchasePage_Click(object sender, EventArgs e)
		{
            try
            {
                // StartOneTimeFreeClean is set in addition to, not instead of, the StartFreeClean
                // decision below.
                if (cGlobal.SetupType == cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER)
                {
                    this.StartOneTimeFreeClean = true;
                }
                // With PDFs selected the user is asked whether to shred them. Yes starts the clean
                // with PDF deletion. No starts it without PDF deletion, unless TracesLeft equals
                // PDFCount: with 3 traces left and 3 PDFs every remaining trace is a PDF, so the
                // dialog closes with StartFreeClean still false.
                if (this.IsPDFSelected)
                {
                    DialogResult dr = cMessageBox.Show(lang.cResourceManager.LoadString("Delete_shred_pdf"),
                        cGlobal.GetProductName(), cMessageBox.CMButtons.YesNo, cMessageBox.CMIcon.Question);

                    if (DialogResult.Yes == dr)
                    {
                        cShredExcludeBox.bDeletePdf = true;
                        StartFreeClean = true;
                        Close();
                    }
                    else
                    {
                        if (this.TracesLeft == PDFCount)
                        {
                            cShredExcludeBox.bDeletePdf = false;
                            Close();
                        }
                        else
                        {
                            cShredExcludeBox.bDeletePdf = false;
                            StartFreeClean = true;
                            Close();
                        }
                    }
                }
                else
                {
                    // Without PDFs selected, PDF deletion is cleared and the clean always starts.
                    cShredExcludeBox.bDeletePdf = false;
                    StartFreeClean = true;
                    Close();
                }
            }
            catch (Exception ex)
            {
                mLogger.WriteLog("btnViewPurchasePage_Click ", ex.Message);
            }
        }

		private void frm24HoursFreeClean_Paint(object sender, PaintEventArgs e)
		{
		}

		/// <summary>
		/// Returns the table deserialized from the Result rows whose ScanType equals nType. Each
		/// row overwrites the previous one, so with several matching rows the last row read wins.
		/// Null is returned when the database is missing, cannot be opened, lacks the Result table,
		/// has no matching row, or an exception is caught.
		/// </summary>
		public DataTable LoadScanResultTable(int nType)
		{
			DataTable dtScanResult = null;
			cData oData = new cData();
			string strQuery = String.Empty;
			SQLiteDataReader oSqliteDataReader;
			System.IO.MemoryStream ms;
			cDeserialize mDeserializeObj;

			try
			{
				if (oData.IsDatabaseExists())
				{
					if (oData.OpenDatabase())
					{
                        if (oData.IsTableExists("Result"))
						{
							strQuery = "select * from Result Where ScanType = " + nType;
							oData.oSQLitecommand.CommandText = strQuery;
							oSqliteDataReader = oData.oSQLitecommand.ExecuteReader();

							while (oSqliteDataReader.Read())
							{
								ms = ParseBLOBArray(oSqliteDataReader);
								mDeserializeObj = new cDeserialize();
								// The vault password must be set before DeserializeTable is
								// called.
								mDeserializeObj.Password = cGlobal.sVaultPassword;
								dtScanResult = (DataTable)mDeserializeObj.DeserializeTable(ms);
								mDeserializeObj = null;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
                mLogger.WriteLog("LoadScanResultTable", ex.Message);
			}
			finally
			{
				// The connection is closed and oData disposed only when the connection is still
				// open at this point.
				if (oData.oSQLiteConnection != null)
				{
					if (oData.oSQLiteConnection.State == ConnectionState.Open)
					{
						oData.oSQLiteConnection.Close();
						oData.Dispose();
						oData = null;
					}
				}
			}

			return dtScanResult;
		}

        /// <summary>
        /// Scans the row's columns from left to right and wraps the first one holding a byte array
        /// in a MemoryStream; returns null when no column holds one.
        /// </summary>
        private static System.IO.MemoryStream ParseBLOBArray(SQLiteDataReader oReader)
        {
            for (int i = 0; i < oReader.FieldCount; i++)
                if (oReader.GetValue(i) is byte[] aBlob)
                    return new System.IO.MemoryStream(aBlob);
            return null;
        }

        private void btnCloseX_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
