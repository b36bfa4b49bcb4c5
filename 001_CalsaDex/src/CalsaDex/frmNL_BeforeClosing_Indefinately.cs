/*
 * A borderless dialog that shows a count taken from cGlobal.GetTracesLeft and offers a restore
 * action or dismissal. The constructor builds the controls, then replaces their designer fonts and
 * texts with values from cGlobal and cResourceManager, and fires a show tracking event through
 * cGlobal.MainForm. On load, the count goes into a hidden label and, when positive, three runtime
 * labels are added to the flow panel. The green button fires a tracking event and opens a URL
 * built by cGlobal.BuildUrl without closing the form, while the close image and the gray button
 * each fire a close event and close it. Exceptions are logged through m_oLogger, except in the
 * gray button's handler, which has no try block.
 */
namespace CalsaDex
{
    #region USINGS

    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using ElreTia;

    using CalsaDex.Properties;

    using CalsaDex.lang;

    #endregion

    public class frmNL_BeforeClosing_Indefinately : Form
    {
        #region PRIVATE MEMBERS

        /// <summary>
        /// Logger Object
        /// </summary>
        private readonly cLogger m_oLogger;

        /// <summary>
        /// Timer Object
        /// </summary>
        private Timer m_oTimer;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Hidden in the designer, yet Form_Load writes the count into it, so the visible count
        /// comes from the runtime labels instead.
        /// </summary>
        private cLabel cLabel_Title;

        private cButton cButton_Restore;

        private cLabel cLabelHeader2;

        private cLabel cLabel_Line4;

        private cLabel cLabel4;

        private cLabel cLabel_ItemsRead;

        private cLabel cLabelCount;

        private cLabel CloseOpenWindowsFirst;

        private cLabel cLabelHeader;

        private cLabel cLabel2;

        private PictureBox pictureBox1;

        /// <summary>
        /// Its Click is wired to cButton_Restore_Click, while cButton_Restore itself is wired to
        /// button_restore_Click, so edit the handler by its wiring and not by its name.
        /// </summary>
        private cMultiResButton cButton1;

        /// <summary>
        /// WrapContents is false, so the labels added in Form_Load stay on one row in the order
        /// added and can run past its 149 pixel width instead of wrapping.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanelTitle;

        #endregion

        #region CONSTRUCTOR

        /// <summary>
        /// Constructor
        /// </summary>
        public frmNL_BeforeClosing_Indefinately()
        {
            TwZcDvTeptn5qH3Tjxaw.iGbp2iTeBD3QcQNq4oyG.KcaTdrT2pFd();
            this.m_oLogger = new cLogger();
            this.m_oTimer = null;
            this.components = null;
            try
            {
                // Must run first, because setFonts and set_UILabels dereference the controls it
                // creates; before it they are null and the resulting exception would be logged
                // below, skipping the rest.
                this.InitializeComponent();

                this.setFonts();

                // Runs even if setFonts failed, since setFonts catches its own exceptions.
                this.set_UILabels();

                // Fire Trackingpixel
                cGlobal.MainForm.FireEventTrackingPixelInThread(
                    cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-471369783 ^ -471410653),
                    new object[] { Convert.ToString(ElreTia.cEnums.eUTM_BTN_TYPE.NL_WITH_INFECTIONS_NAG_BEFORECLOSING_SHOW), string.Empty });
            }
            catch (Exception exp)
            {
                // Any failure in setup or in the tracking call ends here; the form is still
                // constructed and can be shown with whatever texts were set so far.
                this.m_oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955206465 ^ 955186003), exp.Message);
            }
        }

        /// <summary>
        /// Initialise fonts of all UI Labels
        /// </summary>
        public void setFonts()
        {
            try
            {
                // One try covers every assignment, so if one throws, the following ones are
                // skipped and those controls keep their designer fonts.
                this.cLabelHeader2.Font = cGlobal.AppFontMoreBiggerBold;
                this.CloseOpenWindowsFirst.Font = cGlobal.AppFont12pxSemibold;
                this.cLabelHeader.Font = cGlobal.AppBold40px;
                this.cLabelCount.Font = cGlobal.AppFontUKTitleSemiBold;
                this.cLabel4.Font = cGlobal.AppFontMoreBigBold;
                this.cLabel_Title.Font = cGlobal.AppFontUKTitleSmallBold;
                this.cLabel2.Font = cGlobal.AppFontBigBold;
                this.cLabel_ItemsRead.Font = cGlobal.AppFontBigBold;
                this.cLabel_Line4.Font = cGlobal.AppFont12pxSemibold;
                this.cButton_Restore.Font = cGlobal.AppFontMoreBiggerBold;
            }
            catch (System.Exception ex)
            {
                this.m_oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1554577347 ^ -141230355 ^ 1422018282), ex.Message);
            }
        }

        /// <summary>
        /// Methode to set UI Labels
        /// </summary>
        private void set_UILabels()
        {
            // Texts are loaded in sequence; an exception leaves the remaining controls with their
            // designer texts and is swallowed without logging.
            try
            {
                this.cLabelHeader2.Text = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1964317727 ^ 1964497741));
                this.CloseOpenWindowsFirst.Text = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1204842984)) ^ -1204991594));
                this.cLabelHeader.Text = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1190788766 ^ 1190869322));
                this.cLabelCount.Text = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-140622897 ^ 140735536));
                this.cLabel4.Text = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1149978462 ^ 1149865836));
                this.cLabel2.Text = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-216817929 + -1891324788) ^ -2107997205));
                this.cLabel_ItemsRead.Text = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-697374464 << 1 ^ -1394664812));
                // Unlike the other texts, this one comes from cGlobal rather than the resource
                // strings.
                this.cLabel_Line4.Text = cGlobal.GetProductName();
                this.cButton_Restore.Text = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(75597977 ^ 75710559));
            }
            catch (System.Exception)
            {
                // "Can't load Language Resources from resource file
            }
        }

        /// <summary>
        /// Called when form load
        /// </summary>
        private void Form_Load(object sender, System.EventArgs e)
        {
            try
            {
                // GetTracesLeft is called separately here, in the test and for label2, so each use
                // reads the value afresh.
                this.cLabel_Title.Text = Convert.ToString(cGlobal.GetTracesLeft());

                // A count of zero or below adds nothing and leaves the panel empty; with 3, the
                // panel shows a text, a red 3 and a second text in one row.
                if (cGlobal.GetTracesLeft() > 0)
                {
                    var label = new System.Windows.Forms.Label();
                    label.Text = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955208391 ^ 955095635));
                    label.Font = cGlobal.AppFont13pxSemibold;
                    label.AutoSize = true;
                    label.Margin = new System.Windows.Forms.Padding(0);

                    // The order of these Add calls sets the left-to-right order in the flow panel.
                    this.flowLayoutPanelTitle.Controls.Add(label);

                    var label2 = new System.Windows.Forms.Label();
                    label2.Text = Convert.ToString( cGlobal.GetTracesLeft());
                    label2.ForeColor = Color.Red;
                    label2.Font = cGlobal.AppFontBigBold;
                    label2.AutoSize = true;
                    label2.Margin = new System.Windows.Forms.Padding(0);

                    this.flowLayoutPanelTitle.Controls.Add(label2);

                    var label3 = new System.Windows.Forms.Label();
                    label3.Text = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1830253642 ^ -1830140962));
                    label3.Font = cGlobal.AppFont13pxSemibold;
                    label3.AutoSize = true;
                    label3.Margin = new System.Windows.Forms.Padding(0);

                    this.flowLayoutPanelTitle.Controls.Add(label3);
                }
            }
            catch (Exception exp)
            {
                this.m_oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1299001000 ^ 1298964322), exp.Message);
            }
        }

        /// <summary>
        /// Called when UI Close Button was clicked
        /// </summary>
        private void pictureBox_Close_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Fire Trackingpixel
                cGlobal.MainForm.FireEventTrackingPixelInThread(
                   cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-697374464 << 1 ^ -1394835990),
                   new object[] { Convert.ToString(ElreTia.cEnums.eUTM_BTN_TYPE.NL_WITH_INFECTIONS_NAG_BEFORECLOSING_CLOSE), string.Empty });

                // Abort lets a caller of ShowDialog tell dismissal through the close image apart
                // from other outcomes.
                this.DialogResult = DialogResult.Abort;
                this.Close();
            }
            catch (Exception exp)
            {
                this.m_oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(522074585 ^ 522160161), exp.Message);
            }
        }

        /// <summary>
        /// Called when Restore Button was cclicked
        /// </summary>
        private void button_restore_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Fire Trackingpixel
                cGlobal.MainForm.FireEventTrackingPixelInThread(
                   cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-616432229 ^ -616541583),
                   new object[] { Convert.ToString(ElreTia.cEnums.eUTM_BTN_TYPE.NL_WITH_INFECTIONS_NAG_BEFORECLOSING_PROTECT_NOW), string.Empty });
                // The inner try logs a failure to open the URL under its own message, separately
                // from a failure in the tracking call.
                try
                {
                    // The form is not closed here, so after the URL is opened the dialog stays up
                    // until closed another way.
                    System.Diagnostics.Process.Start(
                        cGlobal.BuildUrl(
                            cGlobal.Pn2wMTs2jp,
                            cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-701457607 ^ -701344827)));
                }
                catch (Exception exp)
                {
                    this.m_oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-2126566356 ^ 2126650059), exp.Message);
                }

            }
            catch (Exception exp)
            {
                this.m_oLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-364872302 ^ -364727086), exp.Message);
            }
        }

        /// <summary>
        /// Fires the same close tracking event as the close image but leaves DialogResult
        /// unchanged, and with no try block an exception from the tracking call reaches the form's
        /// event loop.
        /// </summary>
        private void cButton_Restore_Click(object sender, System.EventArgs e)
        {
            // Fire Trackingpixel
            cGlobal.MainForm.FireEventTrackingPixelInThread(
               cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1028179166 ^ -1028221752),
               new object[] { Convert.ToString(ElreTia.cEnums.eUTM_BTN_TYPE.NL_WITH_INFECTIONS_NAG_BEFORECLOSING_CLOSE), string.Empty });

            this.Close();
        }

        #endregion

        #region DISPOSE

        protected override void Dispose(bool disposing)
        {
            // components is set to null in the constructor and is not assigned elsewhere in this
            // class, so this branch is skipped and only the base disposal runs.
            if ((disposing) && (this.components != null))
                this.components.Dispose();

            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Initialise all of the UI component
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanelTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.cButton1 = new System.Windows.Forms.cMultiResButton();
            this.cLabel2 = new System.Windows.Forms.cLabel();
            this.cButton_Restore = new System.Windows.Forms.cButton();
            this.cLabel_ItemsRead = new System.Windows.Forms.cLabel();
            this.cLabel4 = new System.Windows.Forms.cLabel();
            this.cLabelCount = new System.Windows.Forms.cLabel();
            this.cLabel_Title = new System.Windows.Forms.cLabel();
            this.cLabelHeader = new System.Windows.Forms.cLabel();
            this.cLabel_Line4 = new System.Windows.Forms.cLabel();
            this.CloseOpenWindowsFirst = new System.Windows.Forms.cLabel();
            this.cLabelHeader2 = new System.Windows.Forms.cLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cButton_Restore)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::CalsaDex.Properties.Resources.NL_close_dark;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox1.Location = new System.Drawing.Point(546, 7);
            this.pictureBox1.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1521633968 ^ 1521672922);
            this.pictureBox1.Size = new System.Drawing.Size(12, 12);
            this.pictureBox1.TabIndex = 133;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox_Close_Click);
            // 
            // flowLayoutPanelTitle
            // 
            this.flowLayoutPanelTitle.Location = new System.Drawing.Point(207, 183);
            this.flowLayoutPanelTitle.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(772405592 ^ 772320580);
            this.flowLayoutPanelTitle.Size = new System.Drawing.Size(149, 30);
            this.flowLayoutPanelTitle.TabIndex = 135;
            this.flowLayoutPanelTitle.WrapContents = false;
            // 
            // cButton1
            // 
            this.cButton1.BackColor = System.Drawing.Color.Transparent;
            this.cButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cButton1.DecreaseFontSizeAccordingToContent = true;
            this.cButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cButton1.DisabledFont = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1485880184 + 911366613) ^ -1897720041), 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cButton1.DisabledForeColor = System.Drawing.Color.Black;
            this.cButton1.DisabledIcon = null;
            this.cButton1.DownFont = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(788179915 + 964235362) ^ 1752415863), 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cButton1.DownForeColor = System.Drawing.Color.Black;
            this.cButton1.DownIcon = null;
            this.cButton1.DownShiftToBottom = 0;
            this.cButton1.DownShiftToRight = 0;
            this.cButton1.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-38344860 >> 6 ^ -599609), 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cButton1.ForeColor = System.Drawing.Color.Black;
            this.cButton1.HoverFont = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1253318777)) ^ -1253319203), 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cButton1.HoverForeColor = System.Drawing.Color.Black;
            this.cButton1.HoverIcon = null;
            this.cButton1.IconLeft = 0F;
            this.cButton1.IconTop = 0F;
            this.cButton1.ImageContainsDisableImage = false;
            this.cButton1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cButton1.LeftImage = global::CalsaDex.Properties.Resources.gray_btn_left;
            this.cButton1.Location = new System.Drawing.Point(433, 290);
            this.cButton1.MiddleImage = global::CalsaDex.Properties.Resources.gray_btn_middle;
            this.cButton1.MinimumFontSize = 7F;
            this.cButton1.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-616432229 ^ -616352749);
            this.cButton1.NormalFont = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2052031651 ^ -2052032249), 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cButton1.NormalForeColor = System.Drawing.Color.Black;
            this.cButton1.NormalIcon = null;
            this.cButton1.RightImage = global::CalsaDex.Properties.Resources.gray_btn_right;
            this.cButton1.Size = new System.Drawing.Size(124, 35);
            this.cButton1.TabIndex = 134;
            this.cButton1.TabStop = false;
            this.cButton1.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1460491776 >> 1 ^ 730096282);
            this.cButton1.TextLeft = 16F;
            this.cButton1.TextTop = 0F;
            this.cButton1.ThreePartImage = true;
            this.cButton1.UseIconLeft = false;
            this.cButton1.UseIconTop = false;
            this.cButton1.UseTextLeft = false;
            this.cButton1.UseTextTop = false;
            this.cButton1.Click += new System.EventHandler(this.cButton_Restore_Click);
            // 
            // cLabel2
            // 
            this.cLabel2.AlternateFont = null;
            this.cLabel2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cLabel2.AutoSize = true;
            this.cLabel2.BackColor = System.Drawing.Color.Transparent;
            this.cLabel2.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-511828394 - 1222267166) ^ -1734095616), 12F, System.Drawing.FontStyle.Bold);
            this.cLabel2.ForeColor = System.Drawing.Color.Black;
            this.cLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cLabel2.Location = new System.Drawing.Point(299, 180);
            this.cLabel2.MainFont = null;
            this.cLabel2.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(418996495 ^ 419145897);
            this.cLabel2.Size = new System.Drawing.Size(50, 21);
            this.cLabel2.TabIndex = 132;
            this.cLabel2.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(714187461)) ^ -714304383);
            this.cLabel2.Visible = false;
            // 
            // cButton_Restore
            // 
            this.cButton_Restore.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cButton_Restore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cButton_Restore.DecreaseFontSizeAccordingToContent = true;
            this.cButton_Restore.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cButton_Restore.DisabledFont = null;
            this.cButton_Restore.DisabledForeColor = System.Drawing.Color.White;
            this.cButton_Restore.DisabledIcon = null;
            this.cButton_Restore.DisabledImage = null;
            this.cButton_Restore.DownFont = null;
            this.cButton_Restore.DownForeColor = System.Drawing.Color.Empty;
            this.cButton_Restore.DownIcon = null;
            this.cButton_Restore.DownImage = global::CalsaDex.Properties.Resources.NL_btn_green3_n;
            this.cButton_Restore.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1712810542 ^ -1712810104), 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.cButton_Restore.ForeColor = System.Drawing.Color.White;
            this.cButton_Restore.HoverFont = null;
            this.cButton_Restore.HoverForeColor = System.Drawing.Color.White;
            this.cButton_Restore.HoverIcon = null;
            this.cButton_Restore.HoverImage = global::CalsaDex.Properties.Resources.NL_btn_green3_h;
            this.cButton_Restore.IconLeft = 0F;
            this.cButton_Restore.IconTop = 0F;
            this.cButton_Restore.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cButton_Restore.Location = new System.Drawing.Point(129, 214);
            this.cButton_Restore.MinimumFontSize = 7F;
            this.cButton_Restore.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2129268986 ^ 2129189170);
            this.cButton_Restore.NormalFont = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(-853225846)) ^ 853226284), 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.cButton_Restore.NormalForeColor = System.Drawing.Color.White;
            this.cButton_Restore.NormalIcon = null;
            this.cButton_Restore.NormalImage = global::CalsaDex.Properties.Resources.NL_btn_green3_n;
            this.cButton_Restore.Size = new System.Drawing.Size(300, 50);
            this.cButton_Restore.TabIndex = 131;
            this.cButton_Restore.TabStop = false;
            this.cButton_Restore.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-63998390 << 3 ^ -512132170);
            this.cButton_Restore.TextLeft = 0F;
            this.cButton_Restore.TextTop = 0F;
            this.cButton_Restore.UseIconLeft = false;
            this.cButton_Restore.UseIconTop = false;
            this.cButton_Restore.UseTextLeft = false;
            this.cButton_Restore.UseTextTop = false;
            this.cButton_Restore.Click += new System.EventHandler(this.button_restore_Click);
            // 
            // cLabel_ItemsRead
            // 
            this.cLabel_ItemsRead.AlternateFont = null;
            this.cLabel_ItemsRead.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cLabel_ItemsRead.AutoSize = true;
            this.cLabel_ItemsRead.BackColor = System.Drawing.Color.Transparent;
            this.cLabel_ItemsRead.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1166794170 ^ -1166794114), 12F, System.Drawing.FontStyle.Bold);
            this.cLabel_ItemsRead.ForeColor = System.Drawing.Color.Black;
            this.cLabel_ItemsRead.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cLabel_ItemsRead.Location = new System.Drawing.Point(203, 180);
            this.cLabel_ItemsRead.MainFont = null;
            this.cLabel_ItemsRead.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(772405592 ^ 772485960);
            this.cLabel_ItemsRead.Size = new System.Drawing.Size(70, 21);
            this.cLabel_ItemsRead.TabIndex = 86;
            this.cLabel_ItemsRead.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~710865720 ^ -710686995);
            this.cLabel_ItemsRead.Visible = false;
            // 
            // cLabel4
            // 
            this.cLabel4.AlternateFont = null;
            this.cLabel4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cLabel4.AutoSize = true;
            this.cLabel4.BackColor = System.Drawing.Color.Transparent;
            this.cLabel4.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~692158463 ^ -692158408), 18F, System.Drawing.FontStyle.Bold);
            this.cLabel4.ForeColor = System.Drawing.Color.Black;
            this.cLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cLabel4.Location = new System.Drawing.Point(274, 135);
            this.cLabel4.MainFont = null;
            this.cLabel4.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(651425791)) ^ -651247039);
            this.cLabel4.Size = new System.Drawing.Size(157, 32);
            this.cLabel4.TabIndex = 85;
            this.cLabel4.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-2126566356 ^ 2126530733);
            this.cLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cLabelCount
            // 
            this.cLabelCount.AlternateFont = null;
            this.cLabelCount.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cLabelCount.BackColor = System.Drawing.Color.Transparent;
            this.cLabelCount.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1166794170 ^ -1166794114), 18F, System.Drawing.FontStyle.Bold);
            this.cLabelCount.ForeColor = System.Drawing.Color.Black;
            this.cLabelCount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cLabelCount.Location = new System.Drawing.Point(272, 103);
            this.cLabelCount.MainFont = null;
            this.cLabelCount.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-977836672 + 456431644) ^ -521443674);
            this.cLabelCount.Size = new System.Drawing.Size(141, 32);
            this.cLabelCount.TabIndex = 84;
            this.cLabelCount.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~2060574589 ^ -2060534826);
            this.cLabelCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cLabel_Title
            // 
            this.cLabel_Title.AlternateFont = null;
            this.cLabel_Title.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cLabel_Title.AutoSize = true;
            this.cLabel_Title.BackColor = System.Drawing.Color.Transparent;
            this.cLabel_Title.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1986875927)) ^ -1986875469), 12F, System.Drawing.FontStyle.Bold);
            this.cLabel_Title.ForeColor = System.Drawing.Color.Red;
            this.cLabel_Title.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cLabel_Title.Location = new System.Drawing.Point(271, 180);
            this.cLabel_Title.MainFont = null;
            this.cLabel_Title.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1546213016 >> 6 ^ -24276741);
            this.cLabel_Title.Size = new System.Drawing.Size(19, 21);
            this.cLabel_Title.TabIndex = 82;
            this.cLabel_Title.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-140622897 ^ 140525120);
            this.cLabel_Title.Visible = false;
            // 
            // cLabelHeader
            // 
            this.cLabelHeader.AlternateFont = null;
            this.cLabelHeader.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cLabelHeader.BackColor = System.Drawing.Color.Transparent;
            this.cLabelHeader.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1546213016 >> 6 ^ -24160001), 40F, System.Drawing.FontStyle.Bold);
            this.cLabelHeader.ForeColor = System.Drawing.Color.Red;
            this.cLabelHeader.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cLabelHeader.Location = new System.Drawing.Point(148, 94);
            this.cLabelHeader.MainFont = null;
            this.cLabelHeader.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1830253642 ^ -1830141494);
            this.cLabelHeader.Size = new System.Drawing.Size(145, 72);
            this.cLabelHeader.TabIndex = 80;
            this.cLabelHeader.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-2113434697 ^ 2113466232);
            this.cLabelHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cLabel_Line4
            // 
            this.cLabel_Line4.AlternateFont = null;
            this.cLabel_Line4.BackColor = System.Drawing.Color.Transparent;
            this.cLabel_Line4.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1301399820 >> 3 ^ 162675579), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cLabel_Line4.ForeColor = System.Drawing.Color.White;
            this.cLabel_Line4.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cLabel_Line4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cLabel_Line4.Location = new System.Drawing.Point(38, 296);
            this.cLabel_Line4.MainFont = null;
            this.cLabel_Line4.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-977836672 + 456431644) ^ -521514088);
            this.cLabel_Line4.Size = new System.Drawing.Size(210, 24);
            this.cLabel_Line4.TabIndex = 79;
            this.cLabel_Line4.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(772405592 ^ 772373438);
            this.cLabel_Line4.UseCompatibleTextRendering = true;
            // 
            // CloseOpenWindowsFirst
            // 
            this.CloseOpenWindowsFirst.AlternateFont = null;
            this.CloseOpenWindowsFirst.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.CloseOpenWindowsFirst.BackColor = System.Drawing.Color.Transparent;
            this.CloseOpenWindowsFirst.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1625875047 ^ -1625875039), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CloseOpenWindowsFirst.ForeColor = System.Drawing.Color.Black;
            this.CloseOpenWindowsFirst.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CloseOpenWindowsFirst.Location = new System.Drawing.Point(23, 41);
            this.CloseOpenWindowsFirst.MainFont = null;
            this.CloseOpenWindowsFirst.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-159559624 ^ 127583255 ^ -236626241);
            this.CloseOpenWindowsFirst.Size = new System.Drawing.Size(493, 44);
            this.CloseOpenWindowsFirst.TabIndex = 78;
            this.CloseOpenWindowsFirst.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1916543070 ^ 1916725986);
            // 
            // cLabelHeader2
            // 
            this.cLabelHeader2.AlternateFont = null;
            this.cLabelHeader2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cLabelHeader2.AutoSize = true;
            this.cLabelHeader2.BackColor = System.Drawing.Color.Transparent;
            this.cLabelHeader2.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1909992297 ^ -1909991731), 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.cLabelHeader2.ForeColor = System.Drawing.Color.Black;
            this.cLabelHeader2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cLabelHeader2.Location = new System.Drawing.Point(22, 10);
            this.cLabelHeader2.MainFont = null;
            this.cLabelHeader2.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-471369783 ^ -471483451);
            this.cLabelHeader2.Size = new System.Drawing.Size(395, 25);
            this.cLabelHeader2.TabIndex = 77;
            this.cLabelHeader2.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1623807013 ^ -1623955477);
            // 
            // frmNL_BeforeClosing_Indefinately
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::CalsaDex.Properties.Resources.NL_aip_nag_Closing;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(568, 339);
            this.Controls.Add(this.flowLayoutPanelTitle);
            this.Controls.Add(this.cButton1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.cLabel2);
            this.Controls.Add(this.cButton_Restore);
            this.Controls.Add(this.cLabel_ItemsRead);
            this.Controls.Add(this.cLabel4);
            this.Controls.Add(this.cLabelCount);
            this.Controls.Add(this.cLabel_Title);
            this.Controls.Add(this.cLabelHeader);
            this.Controls.Add(this.cLabel_Line4);
            this.Controls.Add(this.CloseOpenWindowsFirst);
            this.Controls.Add(this.cLabelHeader2);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2002478019 ^ -2002479007), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1017350596 ^ 1017201994);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(405668878 ^ 405777348);
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cButton_Restore)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
