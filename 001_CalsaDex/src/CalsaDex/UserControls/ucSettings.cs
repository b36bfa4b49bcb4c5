/*
 * Sets up a Windows Forms settings panel: the constructor resets its state fields, builds the
 * designer controls, applies fonts and fills every caption from the resource manager. InitControl
 * has to run later, once the control is hosted, because it takes its main form from Parent and
 * builds the helper object from it. InitBeautyControls clips the control to a rounded outline
 * sized from its current Width and Height. InitLogger copies the global logging switch and area
 * into the control's own logger.
 */
namespace CalsaDex.UserControls
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using ElreTia;
    using CalsaDex.lang;
    using UserControl = System.Windows.Forms.UserControl;

    public partial class ucSettings : UserControl
    {
        /// <summary>
        /// Builds a closed outline with 8x8 corner arcs and straight edges between them, then uses
        /// it as the control's Region so painting and mouse input stop at that shape. For Width 200
        /// and Height 100, the top-right arc sits in the rectangle (192,0,8,8) and the bottom edge
        /// runs from x=190 back to x=8 at y=100. The shape is fixed at call time, so a later resize
        /// keeps the old outline unless this runs again.
        /// </summary>
        private void InitBeautyControls()
        {
            System.Drawing.Drawing2D.GraphicsPath graphicsPath1 = new System.Drawing.Drawing2D.GraphicsPath();
            graphicsPath1.StartFigure();
            graphicsPath1.AddArc(new System.Drawing.Rectangle(0, 0, 8, 8), 180, 90);
            graphicsPath1.AddLine(35, 0, this.Width - 8, 0);
            graphicsPath1.AddArc(new System.Drawing.Rectangle(this.Width - 8, 0, 8, 8), -90, 90);
            graphicsPath1.AddLine(this.Width, 10, this.Width, this.Height - 8);
            graphicsPath1.AddArc(new System.Drawing.Rectangle(this.Width - 9, this.Height - 8, 8, 8), 01, 90);
            graphicsPath1.AddLine(this.Width - 10, this.Height, 8, this.Height);
            graphicsPath1.AddArc(new System.Drawing.Rectangle(1, this.Height - 8, 8, 8), 90, 90);
            graphicsPath1.CloseFigure();
            // The Region keeps its own copy of the shape, so the path can be disposed afterwards
            // without affecting the clipping.
            this.Region = new System.Drawing.Region(graphicsPath1);
            SolidBrush b1 = new SolidBrush(Color.Black);
            Pen p = new Pen(b1, 4);
            p.Dispose();
            graphicsPath1.Dispose();
        }

        /// <summary>
        /// Must run before the logger is used, so entries follow the application-wide Logging and
        /// Area settings rather than the logger's defaults.
        /// </summary>
        private void InitLogger()
        {
            oLogger.Logging = cGlobal.Logging;
            oLogger.Area = cGlobal.Area;
            // The class name attached to log entries is whatever X returns for this literal.
            oLogger.ClassName = X("::\u0009\u000b\u0019\u0001\u0016\u001b\u000e\u0005\u0003\n\u0019\u001b");
        }

        /// <summary>
        /// Call this only after the control has been added to a frmMains. If Parent is null,
        /// oMainForm stays null; if Parent is another type, the cast throws InvalidCastException.
        /// </summary>
        public void InitControl()
        {
            // A form that was assigned earlier is kept, so calling this again does not replace it
            // with the current Parent.
            if (oMainForm==null)
            {
                oMainForm = (frmMains)Parent;
            }
            // The helper is created anew on every call and is bound to whichever form was resolved
            // above.
            oUtility = new cUtility(oMainForm);
            // This runs the handler-style method directly, passing this control as the sender and
            // no event arguments.
            this.hvtnTvXBu(this, null);
        }

        /// <summary>
        /// Every state field is reset before InitializeComponent, so designer code and any handlers
        /// it raises see known values. The -2 and -1 entries are starting markers that differ from
        /// the false and null defaults used elsewhere.
        /// </summary>
        public ucSettings()
        {
            this.vkvG3FFheJ = null;
            this.oLogger = new ElreTia.cLogger();
            this.xpikl0Vbs9 = -2;
            this.jgIkUJJhEf = -2;
            this.A80kEB3Te2 = false;
            this.R1FkW4LfTf = false;
            this.bScheduleExists = false;
            this.h58kOZrGuE = new ContextMenu();
            this.acakxnT3OA = false;
            this.oMainForm = null;
            this.oUtility = null;
            this.gvHistoryHeader = null;
            this.WxVki4WILX = false;
            this.W87kHffyc2 = false;
            this.validationResult = System.Windows.Forms.DialogResult.None;
            this.Ljuk2foY5n = -1;
            this.zgmkrpTMMl = null;
            // The designer controls have to exist before the lines below can set their Text,
            // Visible and Checked values.
            InitializeComponent();
            setFonts();
            // Only a reported major version of exactly 10 takes the first caption. A system that
            // reports 6.1, for example, gets the other text.
            if (Environment.OSVersion.Version.Major == 10)
            {
                QNyTRqLCth.Text = CalsaDex.lang.cResourceManager.LoadString("Themes_Text");
            }
            else
            {
                QNyTRqLCth.Text = CalsaDex.lang.cResourceManager.LoadString("SecureFiles_Text");
            }
            // Both checkboxes start hidden and unchecked, so the user cannot see or tick them from
            // this panel.
            yv4TDEQcht.Visible = false;
            yv4TDEQcht.Checked = false;
            GXSTIbfLRN.Visible = false;
            GXSTIbfLRN.Checked = false;
            // This runs last, so the resource captions replace any text the designer set.
            LoadLocalizedTexts();
        }

        /// <summary>
        /// Captions are assigned in order inside a single try block. If any lookup throws, that
        /// control and every one after it keep their designer text; for example, a failure at the
        /// download-directory caption leaves all the checkbox and button captions below it
        /// unchanged. The empty catch means no error reaches the caller.
        /// </summary>
        private void LoadLocalizedTexts()
        {
            try
            {
                wTVTXksYrt.Text = CalsaDex.lang.cResourceManager.LoadString("Settings_Text");
                // The resource key here comes from a helper call on an integer built from
                // constants, not from a literal, so the key cannot be read directly from this
                // line.
                G6qkLSfa7F.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1827286080 ^ 1827287548));
                fSpTpuYKNG.Text = CalsaDex.lang.cResourceManager.LoadString("ChangeLicenceDir_Text");
                qqAkVCQFIP.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1516982424 ^ 505195726 ^ -1148707386));
                qNPTbdswMy.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(546419382)) ^ -546417780));
                qWiT0vKYRd.Text = CalsaDex.lang.cResourceManager.LoadString("Settings_Text");
                EF8k92fcNX.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1156917186 ^ -1156921586));
                jAjTwUrZyV.Text = CalsaDex.lang.cResourceManager.LoadString("OpenSettingsDir_Text");
                qfSTWeHpFY.Text = CalsaDex.lang.cResourceManager.LoadString("Default_Text");
                irjTF62iA6.Text = CalsaDex.lang.cResourceManager.LoadString("Log_Text");
                iIwT9kW045.Text = CalsaDex.lang.cResourceManager.LoadString("Log_Text");
                wkwTvP0ZJ1.Text = CalsaDex.lang.cResourceManager.LoadString("Integrations_Text");
                // The loaded text is used as a format string, and the product name fills any {0}
                // placeholder. A text with no placeholder is shown as loaded.
                jfUkKIqYef.Text = string.Format(CalsaDex.lang.cResourceManager.LoadString("Default_Text"), cGlobal.GetProductName());
                oWdkkK0hEG.Text = CalsaDex.lang.cResourceManager.LoadString("Security_Text");
                // The radio buttons and checkboxes below get security-level, file-blocking and
                // logging captions; go by the key each one receives rather than by the control's
                // name.
                rbDefaultSchedule.Text = CalsaDex.lang.cResourceManager.LoadString("SecurityBasic_Text");
                rbOnce.Text = CalsaDex.lang.cResourceManager.LoadString("SecurityAdvanced_Text");
                rbDaily.Text = CalsaDex.lang.cResourceManager.LoadString("SecurityUltra_Text");
                rbWeekly.Text = CalsaDex.lang.cResourceManager.LoadString("SecurityNormal_Text");
                rbNoSchedule.Text = CalsaDex.lang.cResourceManager.LoadString("SecurityDeveloper_Text");
                PdFkYrYamW.Text = CalsaDex.lang.cResourceManager.LoadString("CompareFilesSetting_Text");
                lahT7nVat0.Text = CalsaDex.lang.cResourceManager.LoadString("ChangeDownloadDir_Text");
                chkMonday.Text = CalsaDex.lang.cResourceManager.LoadString("BlockLATEXFiles_Text");
                chkTuesday.Text = CalsaDex.lang.cResourceManager.LoadString("BlockH264Files_Text");
                chkWednesday.Text = CalsaDex.lang.cResourceManager.LoadString("AutoScaleResolution_Text");
                chkThursday.Text = CalsaDex.lang.cResourceManager.LoadString("SecureWatermark_Text");
                chkFriday.Text = CalsaDex.lang.cResourceManager.LoadString("BlockPHPFiles_Text");
                chkSaturday.Text = CalsaDex.lang.cResourceManager.LoadString("CreateLogAlways_Text");
                chkSunday.Text = CalsaDex.lang.cResourceManager.LoadString("BlockILLUSTRATORFiles_Text");
                rbRandom.Text = CalsaDex.lang.cResourceManager.LoadString("Random_Text");
                rbNoOption.Text = CalsaDex.lang.cResourceManager.LoadString("NoOption_Text");
                lblScheduleDescription.Text = CalsaDex.lang.cResourceManager.LoadString("OLSessionSetting_Text");
                btnSaveSchedule.Text = CalsaDex.lang.cResourceManager.LoadString("Save_Text");
                btnDelete.Text = CalsaDex.lang.cResourceManager.LoadString("Delete_Text");
                btnDataExport.Text = CalsaDex.lang.cResourceManager.LoadString("Export_Text");
                iuNTaavi6O.Text = CalsaDex.lang.cResourceManager.LoadString("Refresh_Text");
                btnRestoreDefaults.Text = CalsaDex.lang.cResourceManager.LoadString("Change_Text");
                lA2kDCTWuU.Text = CalsaDex.lang.cResourceManager.LoadString("Refresh_Text");
                btnSaveSettings.Text = CalsaDex.lang.cResourceManager.LoadString("Save_Text");
                mJSkujgcl5.Text = CalsaDex.lang.cResourceManager.LoadString("AdbFull_Text");
                MrBknOfZBs.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1915166476 ^ 1915173192));
                chkWriteLog.Text = CalsaDex.lang.cResourceManager.LoadString("CheckDebugger_Text");
                i13kaeICBQ.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1915166476 ^ 1915173356));
                chkXml.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-135938264 << 1 ^ -271886006));
                O2lkgf2ler.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1798506936 + 1416528240) ^ -381988650));
                chkSms.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1190788766 ^ 1190779212));
                KokGzCEQrS.Text = CalsaDex.lang.cResourceManager.LoadString("Explorer_Text");
                lilTknTRUl.Text = CalsaDex.lang.cResourceManager.LoadString("AdbFull_Text");
                pM3TT9U83l.Text = CalsaDex.lang.cResourceManager.LoadString("OL_Text");
                CkATGPjEvR.Text = CalsaDex.lang.cResourceManager.LoadString("ADB_Text");
                XvYTARiUcs.Text = CalsaDex.lang.cResourceManager.LoadString("ChromeF_Text");
                LZ9kb7il7R.Text = CalsaDex.lang.cResourceManager.LoadString("OLSessionSettingInfo_Text");
                iG9kRpIuHm.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1554577347 ^ -141230355 ^ 1422122662));
                chkPdf.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(859449496 + 1464592982) ^ -1970914742));
                mCwk1b32TL.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1414015566 ^ -1414005388));
                // This is the last assignment in the block, so it only runs when every lookup
                // above has succeeded.
                chkStartup.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1485880184 + 911366613) ^ -1897710147));
            }
            catch (Exception)
            {
            }
        }
    }
}
