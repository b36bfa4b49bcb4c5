/*
 * Applies the shared fonts held in cGlobal to the home screen's labels, links, checkboxes and
 * custom buttons, then adjusts fonts, positions and sizes to suit the current language
 * abbreviation. It runs in two passes. A base pass assigns a font to every listed control. When
 * language settings exist, a second pass overrides some of those choices: any abbreviation other
 * than "zh" gets a common layout followed by per-language blocks, and a later assignment to the
 * same property replaces an earlier one. The code reads cGlobal fonts,
 * cGlobalSettings.oScanSettings.CurrentLangSettings, cGlobal.MainForm and the DPI check, so it
 * must run after the controls have been created.
 */
using System;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Drawing;
using ElreTia;
using CalsaDex.lang;
using System.Data.SQLite;
using System.Timers;
using System.IO.Compression;
using System.Security.Principal;
using System.Xml.Serialization;
using System.Net.Mail;

namespace CalsaDex.UserControls
{
    public partial class ucHome : UserControl
    {
        #region Methods
        /// <summary>
        /// Returns nothing and only mutates controls. The base pass resets fonts but moves only
        /// linkLearnMore, so positions and sizes from a previous call's language pass stay in place
        /// until this call overwrites them.
        /// </summary>
        public void setFonts()
        {
            // An exception anywhere in the base pass ends the method. Assignments already made
            // stay applied, and the exception is neither reported nor rethrown.
            try
            {
                linkBack.Font = cGlobal.AppUnderline;
                lblPCLabel.Font = cGlobal.AppFont12pxSemibold;

                btnWelcomeFixNow.Font = cGlobal.AppBoldUnderline;
                lblServerStatus.Font = cGlobal.AppFontBiggestBold;
                // Normal, down and hover fonts all get the same value, so pressing or hovering
                // over the label never changes its typeface.
                lblServerStatus.NormalFont = cGlobal.AppFontBiggestBold;
                lblServerStatus.DownFont = cGlobal.AppFontBiggestBold;
                lblServerStatus.HoverFont = cGlobal.AppFontBiggestBold;

                // These custom buttons receive their font through SetButtonFont rather than the
                // Font property.
                cbtnStartScan.SetButtonFont(cGlobal.AppFontBiggestBold);
                cbtnBack.SetButtonFont(cGlobal.AppFontBoldBig);
                cBtnRestartScan.SetButtonFont(cGlobal.AppFontBoldBig);
                lblCurrentLocation.Font = cGlobal.AppFontMoreBiggerBold;
                lblCurrentLocationHeading.Font = cGlobal.AppFontRegular;
                lblScanCountHeading.Font = cGlobal.AppFontRegular;
                cBtnCancelScan.SetButtonFont(cGlobal.AppFontBoldBig);
                cBtnPauseScan.SetButtonFont(cGlobal.AppFontBoldBig);

                lblNoGadsIsSurfing.Font = cGlobal.AppFont16pxSemibold;
                linkDisableLink.Font = cGlobal.AppFontBigRegular;
                linkDisableLinkLong.Font = cGlobal.AppFontBigRegular;
                cNBIdentityProtectorBenefits.Font = cGlobal.AppFontUKTitleSmallReg;
                cNBIdentityProtectorSettings.Font = cGlobal.AppFontUKTitleSmallReg;
                cNBIdentityProtectorKeepUpdated.Font = cGlobal.AppFontUKTitleSmallReg;
                label3.Font = cGlobal.AppFont14pxSemibold;
                label4.Font = cGlobal.AppFont14pxSemibold;
                clblIdentityTracesHeading.Font = cGlobal.AppFontUKTitleSemiBold;
                lblIdentityTracesText.Font = cGlobal.AppFont14pxSemibold;
                cNBFirewall.Font = cGlobal.AppFontUKTitleSmallReg;
                cNBLiveUpdate.Font = cGlobal.AppFontUKTitleSmallReg;
                cNBTools.Font = cGlobal.AppFontUKTitleSmallReg;
                lblComputerStatus.Font = cGlobal.AppFontMoreBigRegular;
                // The chained assignment gives Font and SelectedFont the same value, so selecting
                // the tab changes no typeface.
                cNBResult.Font = cNBResult.SelectedFont = cGlobal.AppFontUKTitleSmallBold;
                cNBScanning.Font = cNBScanning.SelectedFont = cGlobal.AppFontUKTitleSmallBold;
                cNBSummary.Font = cNBSummary.SelectedFont = cGlobal.AppFontUKTitleSmallBold;
                linkThings2Search.Font = cGlobal.AppFontMoreBiggerBold;
                lblScanningResults.Font = cGlobal.AppFontMoreBigBold;
                linkTotIdReported.Font = cGlobal.AppFont13pxSemibold;
                lblNoIdentitiesSpyingonYou.Font = cGlobal.AppFontMoreBigBold;
                lblWhatCanAPSDoForYou.Font = cGlobal.AppFontMainBorderTitleReg;
                lblProtectionIsOn.Font = cGlobal.AppFontBigBold;
                lblSafeSpyingOperator.Font = cGlobal.AppFontMoreBigBold;
                lblScanIdentities.Font = cGlobal.AppFontBigBold;
                lblScanIdentitiesText.Font = cGlobal.AppFontBigRegular;
                lblProtectionSummary.Font = cGlobal.AppFont13pxSemibold;
                linkTurnOffProtection.Font = cGlobal.AppFont13pxSemibold;
                lblTipText.Font = cGlobal.AppFont13pxSemibold;
                lblServerStatusText.Font = cGlobal.AppFont13pxSemibold;
                lblProtectionStatus.Font = cGlobal.AppFont18pxSemibold;
                cNBIdentityProtectorBenefitsEntry.Font = cGlobal.AppFontUKTitleSmallReg;
                cNBIdentityProtectorSettingsEntry.Font = cGlobal.AppFontUKTitleSmallReg;
                cNBIdentityProtectorKeepUpdatedEntry.Font = cGlobal.AppFontUKTitleSmallReg;
                cNBFirewallEntry.Font = cGlobal.AppFontUKTitleSmallReg;
                cNBLiveUpdateEntry.Font = cGlobal.AppFontUKTitleSmallReg;
                cNBToolsEntry.Font = cGlobal.AppFontUKTitleSmallReg;
                lblWelcome.Font = cGlobal.AppFontNormalRegular;
                lblTipKeepIdApUpdated.Font = cGlobal.AppFontSmallBold;
                linkReadMore.Font = cGlobal.AppFontBigBold;
                linkLearnMore.Font = cGlobal.AppFontUKTitleSmallReg;
                // Keeps the current Y and places the link 10 px to the right of cNBFirewall's
                // right edge. For example, cNBFirewall at X 57 and 398 wide gives X 57 + 398 + 10
                // = 465. For any language other than "zh", the fixed positions assigned later
                // replace this.
                linkLearnMore.Location = new System.Drawing.Point((cNBFirewall.Location.X + cNBFirewall.Size.Width + 10), linkLearnMore.Location.Y);
                linkLiveUpdate.Font = cGlobal.AppFontUKTitleSmallReg;
                what2search_chkChrome.Font = cGlobal.AppFontUKTitleSmallReg;
                what2search_chkFileSystem.Font = cGlobal.AppFontUKTitleSmallReg;
                what2search_chkFirefox.Font = cGlobal.AppFontUKTitleSmallReg;
                what2search_chkDiscord.Font = cGlobal.AppFontUKTitleSmallReg;
                what2search_chkWhatsApp.Font = cGlobal.AppFontUKTitleSmallReg;
                what2search_chkOtherLocations.Font = cGlobal.AppFontUKTitleSmallReg;
                what2search_chkInternetExplorer.Font = cGlobal.AppFontUKTitleSmallReg;
                what2search_chkMicrosoftOutlook.Font = cGlobal.AppFontUKTitleSmallReg;
                what2search_chkOutlookExpress.Font = cGlobal.AppFontUKTitleSmallReg;
                what2Search_chkRegsitry.Font = cGlobal.AppFontUKTitleSmallReg;
                what2Search_chkEmails.Font = cGlobal.AppFontUKTitleSmallReg;
                what2search_chkThunderbird.Font = cGlobal.AppFontUKTitleSmallReg;
                linkAIPDesktopHelp.Font = cGlobal.AppFontUKTitleSmallReg;
                linkAIPScreenSharingHelp.Font = cGlobal.AppFontUKTitleSmallReg;
                linkOpenWebCamHelp.Font = cGlobal.AppFontUKTitleSmallReg;
                linkWebCamHelp.Font = cGlobal.AppFontUKTitleSmallReg;
                lblDesktopScanner.Font = cGlobal.AppFont16pxSemibold;
                linkCheckActiveUsersHelp.Font = cGlobal.AppFontSmallRegular;
                lblWebCamScanner.Font = cGlobal.AppFont16pxSemibold;
                lblScreenSharingScanner.Font = cGlobal.AppFontNormalRegular;
                lblProtectPrivacy.Font = cGlobal.AppFont18pxSemibold;
                // A separate try means a failure in the language pass leaves the base fonts in
                // place and silently skips the remaining overrides.
                try
                {
                    // Without language settings, only the base pass applies.
                    if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                    {
                        // The value is lowercased so that, for example, "ZH" and "zh" both match
                        // the lowercase literals below. A null NameAbbv throws here, and the inner
                        // catch then ends the language pass.
                        String currentLang = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                        // Only the exact string "zh" takes the else branch. "zh-tcm", "unknown"
                        // and every other abbreviation go through this common layout.
                        if (currentLang != "zh")
                        {
                            lblScanIdentities.Font = cGlobal.AppFontBigBold;
                            // Location values are pixel offsets within each control's parent, so
                            // these fixed numbers assume the parent layout set by the designer.
                            lblProtectionStatus.Location = new Point(172, 46);
                            lblProtectionStatus.Size = new Size(345, 55);
                            lblWebCamScanner.Font = cGlobal.AppFont14pxSemibold;
                            lblDesktopScanner.Font = cGlobal.AppFont14pxSemibold;
                            lblNoGadsIsSurfing.Font = cGlobal.AppFont14pxSemibold;
                            linkAIPDesktopHelp.Font = cGlobal.AppFontBigRegular;
                            linkAIPScreenSharingHelp.Font = cGlobal.AppFontBigRegular;
                            linkOpenWebCamHelp.Font = cGlobal.AppFontBigRegular;
                            linkWebCamHelp.Font = cGlobal.AppFontBigRegular;
                            what2search_chkInternetExplorer.Font = cGlobal.AppFont13pxSemibold;
                            what2search_chkMicrosoftOutlook.Font = cGlobal.AppFont13pxSemibold;
                            what2search_chkOutlookExpress.Font = cGlobal.AppFont13pxSemibold;
                            what2Search_chkRegsitry.Font = cGlobal.AppFont13pxSemibold;
                            what2Search_chkEmails.Font = cGlobal.AppFont13pxSemibold;
                            what2search_chkThunderbird.Font = cGlobal.AppFont13pxSemibold;
                            what2search_chkChrome.Font = cGlobal.AppFont13pxSemibold;
                            what2search_chkFileSystem.Font = cGlobal.AppFont13pxSemibold;
                            what2search_chkFirefox.Font = cGlobal.AppFont13pxSemibold;
                            lblTipText.Font = cGlobal.AppFontSmallBold;
                            linkTurnOffProtection.Font = cGlobal.AppFontNormalBold;
                            linkTotIdReported.Location = new Point(480, 74);
                            linkTotIdReported.Size = new Size(290, 65);
                            linkTurnOffProtection.Location = new System.Drawing.Point(2, 26);
                            linkTurnOffProtection.Size = new System.Drawing.Size(239, 21);
                            linkTurnOffProtection.TextAlign = ContentAlignment.TopLeft;
                            lblTipText.Location = new System.Drawing.Point(3, 50);
                            lblTipText.Size = new System.Drawing.Size(232, 120);
                            lblScreenSharingScanner.Location = new System.Drawing.Point(207, 243);
                            lblScreenSharingScanner.Size = new System.Drawing.Size(247, 60);

                            // The height depends on MainForm. A null MainForm gives 75. A non-null
                            // MainForm with m_TotalItemCount above 0 gives 150, for example 3
                            // items gives 238x150. A non-null MainForm with a count of 0 or less
                            // leaves the current height unchanged.
                            lblPCStatus.Location = new System.Drawing.Point(155, 34);
                            if (cGlobal.MainForm != null)
                            {
                                if (cGlobal.MainForm.m_TotalItemCount > 0)
                                {
                                    lblPCStatus.Size = new System.Drawing.Size(238, 150);
                                }

                            }
                            else
                            {
                                lblPCStatus.Size = new System.Drawing.Size(238, 75);
                            }

                            lblServerStatusText.Location = new System.Drawing.Point(159, 119);
                            btnWelcomeFixNow.Location = new System.Drawing.Point(160, 135);
                            // cNBFirewall's new bounds put its right edge at 57 + 398 = 455, which
                            // is the reference the base pass uses for linkLearnMore on a later
                            // call.
                            cNBFirewall.Size = new System.Drawing.Size(398, 41);
                            cNBFirewall.Location = new System.Drawing.Point(57, 49);
                            cNBLiveUpdateEntry.Font = cGlobal.AppFontNormalRegular;
                            cNBIdentityProtectorSettingsEntry.Font = cGlobal.AppFontNormalRegular;
                            cNBFirewallEntry.Font = cGlobal.AppFontNormalRegular;
                            // The restart, cancel and pause buttons share one spot at (630,22),
                            // 150x35, presumably shown one at a time. cbtnBack at X 460 and 150
                            // wide ends at 610, leaving a 20 px gap before them.
                            cBtnRestartScan.Location = new System.Drawing.Point(630, 22);
                            cBtnCancelScan.Location = new System.Drawing.Point(630, 22);
                            cBtnPauseScan.Location = new System.Drawing.Point(630, 22);
                            cBtnCancelScan.Size = new System.Drawing.Size(150, 35);
                            cBtnPauseScan.Size = new System.Drawing.Size(150, 35);
                            cBtnRestartScan.Size = new System.Drawing.Size(150, 35);
                            cbtnBack.Location = new System.Drawing.Point(460, 22);
                            cbtnBack.Size = new System.Drawing.Size(150, 35);

                            // The settings entry font chosen here for ru, bg and tr persists. The
                            // link position and the screen-sharing font set in this block are
                            // replaced further down, by the chain below and by the reset after the
                            // button fonts.
                            if (currentLang == "ru" || currentLang == "bg" || currentLang == "tr")
                            {
                                cNBIdentityProtectorSettingsEntry.Font = cGlobal.AppFont10pxRegular;
                                linkLearnMore.Location = new System.Drawing.Point(308, 49);
                                lblScreenSharingScanner.Font = cGlobal.AppFont13pxSemibold;

                                if (currentLang == "nl")
                                {
                                    cNBIdentityProtectorSettingsEntry.Font = cGlobal.AppFontSmallRegular;
                                }
                            }

                            if (currentLang == "pl")
                            {
                                cNBIdentityProtectorSettingsEntry.Font = cGlobal.AppFontNormalRegular;
                            }

                            if (currentLang == "tl")
                            {
                                lblScreenSharingScanner.Font = cGlobal.AppFont13pxSemibold;
                                linkLearnMore.Location = new System.Drawing.Point(250, 49);

                            }

                            // This chain assigns linkLearnMore's position for every non-zh
                            // language, replacing any earlier value: lt gets X 350, ca and fr get
                            // 400, all others get 415. Only the tr and es blocks further down move
                            // the link again.
                            if (currentLang == "lt")
                            {
                                what2search_chkOtherLocations.Font = cGlobal.AppFontBigRegular;
                                lblScreenSharingScanner.Font = cGlobal.AppFontMainBorderTitleReg;
                                linkLearnMore.Location = new System.Drawing.Point(350, 49);

                            }
                            else if (currentLang == "ca" || currentLang == "fr")
                            {
                                linkLearnMore.Location = new System.Drawing.Point(400, 49);

                            }
                            else
                            {
                                linkLearnMore.Location = new System.Drawing.Point(415, 49);
                            }

                            // For sl, the Read More link moves to (642,30).
                            if (currentLang == "sl")
                            {
                                linkReadMore.Location = new System.Drawing.Point(642, 30);
                            }

                            // All of btnWelcomeFixNow's state fonts get the same underlined font.
                            // The pt block below replaces them with a larger underlined font.
                            btnWelcomeFixNow.Font = cGlobal.AppFontMainBorderUnderline;
                            btnWelcomeFixNow.DisabledFont = btnWelcomeFixNow.HoverFont =
                                btnWelcomeFixNow.NormalFont = cGlobal.AppFontMainBorderUnderline;

                            // This unconditionally resets the screen-sharing label to (200,243)
                            // and a 10 px regular font. Any font given to it earlier in the
                            // language pass is lost, so only blocks after this line decide its
                            // final font.
                            lblScreenSharingScanner.Location = new System.Drawing.Point(200, 243);
                            lblScreenSharingScanner.Font = cGlobal.AppFont10pxRegular;

                            // These three checkboxes use 12 px semibold for every non-zh language.
                            // The lt, sl, uk, hr, cs and zh-tcm blocks later switch OtherLocations
                            // to the big regular font.
                            what2search_chkDiscord.Font = cGlobal.AppFont12pxSemibold;
                            what2search_chkOtherLocations.Font = cGlobal.AppFont12pxSemibold;
                            what2search_chkWhatsApp.Font = cGlobal.AppFont12pxSemibold;
                            // For sl, the WhatsApp checkbox shifts to X 450. The he and unknown
                            // blocks use 480 and 460, and sr uses 450.
                            if (currentLang == "sl")
                            {
                                what2search_chkWhatsApp.Location = new System.Drawing.Point(450, 2);
                            }

                            if (currentLang == "he")
                            {
                                what2search_chkWhatsApp.Location = new System.Drawing.Point(480, 2);
                                // For he, the restart button's text offsets are set to 7 by 7.
                                cBtnRestartScan.TextTop = 7;
                                cBtnRestartScan.TextLeft = 7;

                            }

                            // For pt, both the settings entry and the welcome button get their own
                            // fonts, replacing the common values assigned above.
                            if (currentLang == "pt")
                            {
                                cNBIdentityProtectorSettingsEntry.Font = cGlobal.AppFontSmallRegular;
                                btnWelcomeFixNow.Font = cGlobal.AppFontMoreBiggerUnderline;
                                btnWelcomeFixNow.DisabledFont = btnWelcomeFixNow.HoverFont =
                                    btnWelcomeFixNow.NormalFont = cGlobal.AppFontMoreBiggerUnderline;
                            }

                            if (currentLang == "lt" || currentLang == "sl")
                            {
                                what2search_chkOtherLocations.Font = cGlobal.AppFontBigRegular;
                            }

                            if (currentLang == "ru")
                            {
                                what2search_chkOtherLocations.Font = cGlobal.AppFont12pxSemibold;
                            }

                            // For tr, es and fi, the screen-sharing label uses 13 px semibold
                            // instead of the 10 px reset.
                            if (currentLang == "tr" || currentLang == "es" || currentLang == "fi")
                            {
                                lblScreenSharingScanner.Font = cGlobal.AppFont13pxSemibold;
                            }

                            if (currentLang == "it")
                            {
                                lblTipText.Font = cGlobal.AppFontBigBold;
                            }

                            // This matches the literal abbreviation "unknown" exactly as stored,
                            // after lowercasing.
                            if (currentLang == "unknown")
                            {
                                lblScreenSharingScanner.Font = cGlobal.AppFontMoreBigBold;
                                what2search_chkWhatsApp.Location = new System.Drawing.Point(460, 2);
                            }

                            if (currentLang == "uk")
                            {
                                cNBIdentityProtectorSettings.Font = cGlobal.AppFontSmallRegular;
                                what2search_chkOtherLocations.Font = cGlobal.AppFontBigRegular;
                                lblScreenSharingScanner.Font = cGlobal.AppFontMoreBigBold;
                            }

                            // For zh-tcm, the second screen-sharing font assignment is the one
                            // that remains, leaving 13 px semibold. The button positions and sizes
                            // equal the common values set above. What this block changes is the
                            // UKTitleSmallBold font on the restart and back buttons and the
                            // restart text top offset of 8.
                            if (currentLang == "zh-tcm")
                            {
                                what2search_chkOtherLocations.Font = cGlobal.AppFontBigRegular;
                                lblScreenSharingScanner.Font = cGlobal.AppFontMoreBigBold;
                                lblScreenSharingScanner.Font = cGlobal.AppFont13pxSemibold;
                                lblTipText.Font = cGlobal.AppFontBigBold;
                                cBtnRestartScan.Location = new System.Drawing.Point(630, 22);
                                cBtnCancelScan.Location = new System.Drawing.Point(630, 22);
                                cBtnPauseScan.Location = new System.Drawing.Point(630, 22);
                                cBtnCancelScan.Size = new System.Drawing.Size(150, 35);
                                cBtnPauseScan.Size = new System.Drawing.Size(150, 35);
                                cBtnRestartScan.Size = new System.Drawing.Size(150, 35);
                                cbtnBack.Location = new System.Drawing.Point(460, 22);
                                cbtnBack.Size = new System.Drawing.Size(150, 35);
                                cBtnRestartScan.SetButtonFont(cGlobal.AppFontUKTitleSmallBold);
                                cbtnBack.SetButtonFont(cGlobal.AppFontUKTitleSmallBold);
                                cBtnRestartScan.TextTop = 8;
                            }

                            // For hr and cs, every state font of the server status label switches
                            // together, so its typeface still does not change on hover or press.
                            if (currentLang == "hr" || currentLang == "cs")
                            {
                                cNBIdentityProtectorSettings.Font = cGlobal.AppFontSmallRegular;
                                lblServerStatus.Font = cGlobal.AppFontMainBorderTitleBold;
                                lblServerStatus.NormalFont = cGlobal.AppFontMainBorderTitleBold;
                                lblServerStatus.DownFont = cGlobal.AppFontMainBorderTitleBold;
                                lblServerStatus.HoverFont = cGlobal.AppFontMainBorderTitleBold;
                                what2search_chkOtherLocations.Font = cGlobal.AppFontBigRegular;
                                lblScreenSharingScanner.Font = cGlobal.AppFontMoreBigBold;
                            }
                            // For sr, the tab fonts and their selected fonts both drop to 12 px
                            // semibold, and the identity protector titles use the normal regular
                            // font.
                            if (currentLang == "sr")
                            {
                                what2search_chkOtherLocations.Font = cGlobal.AppFont12pxSemibold;
                                what2search_chkWhatsApp.Location = new System.Drawing.Point(450, 2);
                                cNBResult.Font = cNBResult.SelectedFont = cGlobal.AppFont12pxSemibold;
                                cNBScanning.Font = cNBScanning.SelectedFont = cGlobal.AppFont12pxSemibold;
                                cNBSummary.Font = cNBSummary.SelectedFont = cGlobal.AppFont12pxSemibold;
                                cNBIdentityProtectorBenefits.Font = cGlobal.AppFontNormalRegular;
                                cNBIdentityProtectorSettings.Font = cGlobal.AppFontNormalRegular;
                                cNBIdentityProtectorKeepUpdated.Font = cGlobal.AppFontNormalRegular;
                                lblScreenSharingScanner.Font = cGlobal.AppFont13pxSemibold;
                            }

                            if (currentLang == "sk")
                            {
                                lblScreenSharingScanner.Font = cGlobal.AppFont13pxSemibold;
                                lblTipText.Font = cGlobal.AppFont13pxSemibold;
                            }
                            // For mk, he and ja, the tip text uses 13 px semibold instead of the
                            // common small bold.
                            if (currentLang == "mk" || currentLang == "he" || currentLang == "ja")
                            {
                                lblTipText.Font = cGlobal.AppFont13pxSemibold;
                            }
                            // For tr, this final link position of X 320 replaces the 415 from the
                            // chain above.
                            if (currentLang == "tr")
                            {
                                linkLearnMore.Location = new System.Drawing.Point(320, 49);
                                lblScreenSharingScanner.Font = cGlobal.AppFont13pxSemibold;
                            }
                            // For es, X 430 replaces the chain's 415. The identity protector
                            // titles use the big regular font at standard DPI and the normal
                            // regular font otherwise.
                            if (currentLang == "es")
                            {
                                linkLearnMore.Location = new System.Drawing.Point(430, 49);
                                cNBIdentityProtectorBenefits.Font = cGlobal.AppFontBigRegular;
                                cNBIdentityProtectorSettings.Font = cGlobal.AppFontBigRegular;
                                cNBIdentityProtectorKeepUpdated.Font = cGlobal.AppFontBigRegular;

                                // When the display is not at standard DPI, the smaller normal
                                // regular font replaces the big one just assigned.
                                if (!cGlobal.IsStandardDpi())
                                {
                                    cNBIdentityProtectorBenefits.Font = cGlobal.AppFontNormalRegular;
                                    cNBIdentityProtectorSettings.Font = cGlobal.AppFontNormalRegular;
                                    cNBIdentityProtectorKeepUpdated.Font = cGlobal.AppFontNormalRegular;
                                }
                                cNBIdentityProtectorSettingsEntry.Font = cGlobal.AppFont10pxRegular;
                            }
                        }
                        else
                        {
                            // For "zh", only the screen-sharing label's font changes. Every other
                            // position and font keeps its designer or base-pass value.
                            lblScreenSharingScanner.Font = cGlobal.AppFontUKTitleSmallReg;
                        }
                    }
                }
                catch (Exception ignore)
                {
                }

            }
            catch (Exception ex)
            {

            }
        }
        #endregion
    }
}
