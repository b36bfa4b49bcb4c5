/*
 * Shows a borderless reminder dialog about a trace limit. Its labels are filled from localized
 * resource strings, the fixed and remaining trace counts, and an optional caller-supplied title
 * and description. The constructor applies fonts, centers the dialog over the main form, sets up
 * the logger and loads default texts. The caller must set TracesFixed, TracesLeft and optionally
 * Title and Description before showing the dialog, because the Load handler reads them to pick
 * singular or plural wording and fonts that override the constructor's choices. The buy button
 * opens a renew or upgrade page and closes; the other two buttons only close. A separate method
 * reads a stored scan-result table from a SQLite database.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ElreTia;
using CalsaDex.lang;

namespace CalsaDex
{
    public partial class frmLimitReminder : Form
    {
        /// <summary>
        /// Win32 message for a left-button press in the non-client area; sent with HT_CAPTION after
        /// ReleaseCapture, it makes Windows move the window as if its title bar were dragged, which
        /// a form with no border cannot do otherwise.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 161;
        public const int HT_CAPTION = 2;

        /// <summary>
        /// Configured by InitLogger in the constructor, so every entry written from the click
        /// handler or the database loader carries this form's area and class name.
        /// </summary>
        private cLogger logger = new cLogger();
        /// <summary>
        /// Shown as plain text in lblLastScanSession when the form loads; changing it after Load
        /// has no visible effect.
        /// </summary>
        private int tracesFixed = 0;
        /// <summary>
        /// Drives the Load handler: 1 selects the last-trace wording and singular count text, any
        /// other value (including 0 or negatives) selects the plural wording. It is also printed in
        /// lblMainLimitsAvailablePn0.
        /// </summary>
        private int tracesLeft = 0;
        /// <summary>
        /// Overrides the resource title only when Description is also non-null; setting just one of
        /// the two leaves both labels on their resource defaults.
        /// </summary>
        private string title = null;
        private string description = null;

        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("User32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Must be assigned before the form is shown, since only the Load handler copies it into a
        /// label.
        /// </summary>
        public int TracesFixed
        {
            get { return tracesFixed; }
            set { tracesFixed = value; }
        }

        /// <summary>
        /// Must be assigned before the form is shown; the Load handler branches on it, so a value
        /// set later changes nothing on screen.
        /// </summary>
        public int TracesLeft
        {
            get { return tracesLeft; }
            set { tracesLeft = value; }
        }

        internal string Title
        {
            get { return title; }
            set { title = value; }
        }

        internal string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// Order matters: InitializeComponent creates the controls that setFonts and SetTexts
        /// touch. Fonts and texts set here are partly replaced in the Load handler, which runs
        /// later.
        /// </summary>
        public frmLimitReminder()
        {
            InitializeComponent();
            setFonts();

            // Centering is skipped when there is no live main form, leaving the start position
            // given by the form's resources.
            if (cGlobal.MainForm != null && !cGlobal.MainForm.IsDisposed)
            {
                StartPosition = FormStartPosition.Manual;
                Point location = cGlobal.MainForm.Location;
                // Centers the dialog over the main form. Example: main form at (100,50) sized
                // 800x600 and dialog 500x400 gives X = 100 + (800-500)/2 = 250 and Y = 50 +
                // (600-400)/2 = 150. A dialog larger than the main form yields negative offsets
                // and starts up-left of it.
                location.X += (cGlobal.MainForm.Size.Width - this.Width) / 2;
                location.Y += (cGlobal.MainForm.Size.Height - this.Height) / 2;
                Location = location;
            }

            this.Text = cGlobal.GetProductName();
            InitLogger();
            SetTexts();
        }

        private void InitLogger()
        {
            // The Logging switch is copied once here, so later changes to cGlobal.Logging do not
            // reach this instance.
            logger.Logging = cGlobal.Logging;
            logger.Area = cGlobal.GetProductName();
            logger.ClassName = "frmLimitReminder";
        }

        /// <summary>
        /// Loads default texts; the product name replaces the format placeholder in the ProductInfo
        /// and Description strings. Any exception stops the remaining assignments silently, leaving
        /// those controls with their designer texts. The Load handler later replaces the title,
        /// description and alert texts.
        /// </summary>
        private void SetTexts()
        {
            try
            {
                cLabel1.Text = string.Format(cResourceManager.LoadString("LimitReminder_ProductInfo"), cGlobal.GetProductName());
                lblMainLimitsAvailablePn1.Text = cResourceManager.LoadString("LimitReminder_Heading");
                cButton1.Text = cResourceManager.LoadString("LimitReminder_Later");
                btnClose.Text = cResourceManager.LoadString("LimitReminder_Buy");
                lblLimitBreachTimeoutDetails.Text = string.Format(cResourceManager.LoadString("LimitReminder_Description"), cGlobal.GetProductName());
                lblMainTitle.Text = cResourceManager.LoadString("LimitReminder_Title");
                cLabel2.Text = cResourceManager.LoadString("LimitReminder_Alert");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Assigns base fonts, then per-language overrides. The language checks are separate ifs
        /// rather than else-ifs, so a later block can overwrite an earlier one. An exception here
        /// is swallowed, leaving whatever fonts were set before it.
        /// </summary>
        public void setFonts()
        {
            try
            {
                lblLimitBreachTimeoutDetails.Font = cGlobal.AppFontBigRegular;
                lblMainLimitsAvailablePn1.Font = cGlobal.AppFontBigBold;
                cLabel2.Font = cGlobal.AppFontBigRegular;
                cLabel1.Font = cGlobal.AppFontNormalRegular;
                lblMainTitle.Font = cGlobal.AppFontUKTitleBold;
                lblMainLimitsAvailablePn0.Font = cGlobal.AppFontNormalRegular;
                cLabel3.Font = cGlobal.AppFontBiggestBold;
                cButton1.SetButtonFont(cGlobal.AppFontBigRegular);
                btnClose.SetButtonFont(cGlobal.AppFontBigBold);
                lblLimitBreachDetails.Font = cGlobal.AppFontMoreBigRegular;
                lblLastScanSession.Font = cGlobal.AppFontNormalRegular;

                // Without language settings, only the base fonts above apply and the designer logo
                // stays.
                if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                {
                    // Lower-cased so the comparisons below match regardless of how the
                    // abbreviation is stored.
                    string lang = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                    if (lang != "lang_base")
                    {
                        if (lang == "lang_italian")
                        {
                            lblMainTitle.Font = cGlobal.AppFontMoreBigBold;
                            cLabel1.Font = cGlobal.AppFontNormalRegular;
                            cLabel2.Font = cGlobal.AppFontNormalRegular;
                        }

                        if (lang == "lang_danish" || lang == "lang_dutch")
                        {
                            lblMainTitle.Font = cGlobal.AppFontUKTitleSemiBold;
                            cLabel1.Font = cGlobal.AppFontNormalRegular;
                            lblMainLimitsAvailablePn1.Font = cGlobal.AppFontNormalBold;
                        }

                        // Shared block for three languages. French then gets its own block below
                        // that replaces cLabel1's font with 9px. For French, the result is: title
                        // MoreBiggerBold, cLabel2 NormalBold, cLabel1 9px, and the heading
                        // NormalBold.
                        if (lang == "lang_french" || lang == "lang_german" || lang == "lang_portuguese_br")
                        {
                            if (lang == "lang_portuguese_br")
                            {
                                cLabel2.Font = cGlobal.AppFontSmallRegular;
                                lblMainTitle.Font = cGlobal.AppFont20pxBold;
                            }
                            else
                            {
                                cLabel2.Font = cGlobal.AppFontNormalBold;
                                lblMainTitle.Font = cGlobal.AppFontMoreBiggerBold;
                            }

                            if (lang == "lang_german")
                            {
                                cLabel1.Font = cGlobal.AppFont10pxRegular;
                                lblMainTitle.Font = cGlobal.AppFontMoreBiggerBold;
                                cLabel2.Font = cGlobal.AppFont10pxRegular;
                                // German uses a 10px alert font at standard DPI, but falls back to
                                // the small regular font on other DPI settings.
                                if (!cGlobal.IsStandardDpi())
                                {
                                    cLabel2.Font = cGlobal.AppFontSmallRegular;
                                }
                            }
                            else
                            {
                                cLabel1.Font = cGlobal.AppFontNormalRegular;
                            }
                            lblMainLimitsAvailablePn1.Font = cGlobal.AppFontNormalBold;
                        }

                        if (lang == "lang_french")
                        {
                            lblMainTitle.Font = cGlobal.AppFontMoreBiggerBold;
                            cLabel1.Font = cGlobal.AppFont9pxRegular;
                        }

                        if (lang == "lang_japanese")
                        {
                            lblMainTitle.Font = cGlobal.AppFont20pxBold;
                            cLabel2.Font = cGlobal.AppFont10pxRegular;
                            cLabel3.Font = cGlobal.AppFont22pxSemiBold;
                            cLabel1.Font = cGlobal.AppFont10pxRegular;
                        }

                        if (lang == "lang_spanish" || lang == "lang_swedish")
                        {
                            cLabel1.Font = cGlobal.AppFont10pxRegular;
                            lblMainTitle.Font = cGlobal.AppFontMoreBiggerBold;
                            cLabel3.Font = cGlobal.AppFont22pxSemiBold;
                            cLabel2.Font = cGlobal.AppFontSmallRegular;
                            lblMainLimitsAvailablePn1.Font = cGlobal.AppFontNormalBold;
                        }

                        if (lang == "lang_finnish")
                        {
                            cLabel1.Font = cGlobal.AppFontNormalRegular;
                            cLabel2.Font = cGlobal.AppFontSmallRegular;
                        }

                        if (lang == "lang_russian")
                        {
                            lblMainTitle.Font = cGlobal.AppFontNormalBold;
                            cLabel2.Font = cGlobal.AppFontSmallRegular;
                            cLabel3.Font = cGlobal.AppFont18pxSemibold;
                            cLabel1.Font = cGlobal.AppFontSmallRegular;
                        }

                        if (lang == "lang_norwegian")
                        {
                            lblMainTitle.Font = cGlobal.AppFont20pxBold;
                        }

                        // Languages without a case here, including lang_base, which never reaches
                        // this point, keep the default logo set in the designer.
                        switch (lang)
                        {
                            case "lang_danish":
                                logoPictureBox.Image = Properties.Resources.moneyback_logo_danish;
                                break;
                            case "lang_dutch":
                                logoPictureBox.Image = Properties.Resources.moneyback_logo_nl;
                                break;
                            case "lang_italian":
                                logoPictureBox.Image = Properties.Resources.moneyback_logo_italian;
                                break;
                            case "lang_french":
                                logoPictureBox.Image = Properties.Resources.moneyback_logo_fr;
                                break;
                            case "lang_german":
                                logoPictureBox.Image = Properties.Resources.moneyback_logo_german;
                                break;
                            case "lang_norwegian":
                                logoPictureBox.Image = Properties.Resources.moneyback_logo_Norweign;
                                break;
                            case "lang_portuguese_br":
                                logoPictureBox.Image = Properties.Resources.moneyback_logo_pt_br;
                                break;
                            case "lang_japanese":
                                logoPictureBox.Image = Properties.Resources.moneyback_logo_japanese;
                                break;
                            case "lang_spanish":
                                logoPictureBox.Image = Properties.Resources.moneyback_logo_spanish;
                                break;
                            case "lang_swedish":
                                logoPictureBox.Image = Properties.Resources.moneyback_logo_swedish;
                                break;
                            case "lang_finnish":
                                logoPictureBox.Image = Properties.Resources.moneyback_logo_finnish;
                                break;
                            case "lang_russian":
                                logoPictureBox.Image = Properties.Resources.moneyback_logo_russian;
                                break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Chooses the "renew" page when the registration has expired, otherwise the "upgrade"
        /// page. Close runs only if Process.Start succeeds; on failure the error is logged and the
        /// dialog stays open.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                if (cGlobal.cRegDetails.IsExpired)
                {
                    Process.Start(cGlobal.BuildUrl(cGlobal.Pn2wMTs2jp, "renew"));
                }
                else
                {
                    Process.Start(cGlobal.BuildUrl(cGlobal.Pn2wMTs2jp, "upgrade"));
                }
                Close();
            }
            catch (Exception ex)
            {
                logger.WriteLog("btnClose_Click", ex.Message);
            }
        }

        /// <summary>
        /// Runs after the constructor, so its font assignments take precedence over setFonts.
        /// Unlike setFonts, it reads the language settings without a null check. Title and
        /// Description win over the resource texts only when both are set.
        /// </summary>
        private void frmLimitReminder_Load(object sender, EventArgs e)
        {
            string lang = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();

            if (TracesLeft == 1)
            {
                if (Title != null && Description != null)
                {
                    lblMainTitle.Text = Title;
                    lblLimitBreachTimeoutDetails.Text = Description;
                }
                else
                {
                    lblMainTitle.Text = cResourceManager.LoadString("LimitReminder_LastTraceTitle");
                    lblLimitBreachTimeoutDetails.Text = string.Format(cResourceManager.LoadString("LimitReminder_LastTraceDescription"), cGlobal.GetProductName());
                }

                // The base language uses a separate count string, presumably with different
                // grammar, while every other language shares one key.
                if (lang != "lang_base")
                {
                    cLabel3.Text = string.Format(cResourceManager.LoadString("LimitReminder_LastTraceCount"), tracesLeft);
                }
                else
                {
                    cLabel3.Text = string.Format(cResourceManager.LoadString("LimitReminder_LastTraceCountBase"), tracesLeft);
                }

                // Last-trace titles use different fonts from the plural case below for the same
                // languages, for example MainBorderTitleBold here versus UKTitleSmallBold there.
                if (lang == "lang_portuguese_br" || lang == "lang_spanish" || lang == "lang_swedish" || lang == "lang_french")
                {
                    lblMainTitle.Font = cGlobal.AppFontMainBorderTitleBold;
                }

                if (lang == "lang_danish" || lang == "lang_dutch")
                {
                    lblMainTitle.Font = cGlobal.AppFontMoreBigBold;
                }

                cLabel2.Text = cResourceManager.LoadString("LimitReminder_LastTraceAlert");
            }
            else
            {
                if (Title != null && Description != null)
                {
                    lblMainTitle.Text = Title;
                    lblLimitBreachTimeoutDetails.Text = Description;
                }
                else
                {
                    lblMainTitle.Text = cResourceManager.LoadString("LimitReminder_TracesTitle");

                    // These font changes apply only when resource texts are used; a
                    // caller-supplied Title keeps the font chosen by setFonts.
                    if (lang == "lang_danish" || lang == "lang_dutch")
                    {
                        lblMainTitle.Font = cGlobal.AppFontMoreBigBold;
                    }

                    if (lang == "lang_portuguese_br" || lang == "lang_spanish" || lang == "lang_swedish" || lang == "lang_french")
                    {
                        lblMainTitle.Font = cGlobal.AppFontUKTitleSmallBold;
                    }

                    if (lang == "lang_russian")
                    {
                        lblMainTitle.Font = cGlobal.AppFontNormalBold;
                    }

                    lblLimitBreachTimeoutDetails.Text = string.Format(cResourceManager.LoadString("LimitReminder_TracesDescription"), cGlobal.GetProductName());
                }

                cLabel3.Text = string.Format(cResourceManager.LoadString("LimitReminder_TracesCount"), tracesLeft);
                cLabel2.Text = cResourceManager.LoadString("LimitReminder_TracesAlert");
            }

            // Picks the singular or plural key from the same counter. Example: tracesLeft 3
            // formats LimitReminder_TracesLeft with 3, while tracesLeft 1 uses
            // LimitReminder_TraceLeft.
            if (tracesLeft == 1)
            {
                lblLimitBreachDetails.Text = string.Format(cResourceManager.LoadString("LimitReminder_TraceLeft"), tracesLeft);
            }
            else
            {
                lblLimitBreachDetails.Text = string.Format(cResourceManager.LoadString("LimitReminder_TracesLeft"), tracesLeft);
            }

            lblLastScanSession.Text = Convert.ToString(tracesFixed);
            lblMainLimitsAvailablePn0.Text = Convert.ToString(tracesLeft);
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Reads the Data column as a byte array. A NULL value fails the cast and throws, which the
        /// caller's catch logs.
        /// </summary>
        private static MemoryStream GetStreamFromReader(SQLiteDataReader reader)
        {
            return new MemoryStream((byte[])reader["Data"]);
        }

        /// <summary>
        /// Returns the last deserialized table among the rows whose Type equals nType, since each
        /// row overwrites the previous result. It returns null if the database, connection or
        /// ScanResults table is missing, if no row matches, or if reading or deserializing throws;
        /// such errors are logged, not rethrown.
        /// </summary>
        public DataTable LoadScanResultTable(int nType)
        {
            DataTable table = null;
            cData data = new cData();
            try
            {
                try
                {
                    if (data.IsDatabaseExists() && data.OpenDatabase() && data.IsTableExists("ScanResults"))
                    {
                        data.oSQLitecommand.CommandText = "SELECT Data FROM ScanResults WHERE Type = " + nType;
                        SQLiteDataReader reader = data.oSQLitecommand.ExecuteReader();
                        while (reader.Read())
                        {
                            MemoryStream stream = GetStreamFromReader(reader);
                            cDeserialize deserializer = new cDeserialize();
                            // The deserializer is given the shared vault password before each row
                            // is read, since every row gets a fresh instance.
                            deserializer.Password = cGlobal.sVaultPassword;
                            table = deserializer.DeserializeTable(stream);
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.WriteLog("LoadScanResultTable", ex.Message);
                }
            }
            finally
            {
                // Closes and disposes the data object only when its connection is still open.
                // Otherwise the object is left as it is when the method returns.
                if (data.oSQLiteConnection != null && data.oSQLiteConnection.State == ConnectionState.Open)
                {
                    data.oSQLiteConnection.Close();
                    data.Dispose();
                    data = null;
                }
            }
            return table;
        }
    }
}
