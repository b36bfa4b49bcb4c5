/*
 * Drives the shred, exclude and free-clean flows of the scanner control, and adjusts its grids and
 * window behaviour. A click handler checks the selection, registration state, setup type and
 * stored clean time, then shows a dialog and calls PerformShredExcludeAction. That method picks
 * one of three background workers from eAIPAction, after placing a numeric code and a sort setting
 * in shared cGlobal fields. Its finally block clears those fields and several flags on every exit.
 * Time checks come from ParseDateToTimeInHours, whose parameterless form falls back to the string
 * form when the stored value does not match its exact format. Resize handlers rebuild or re-split
 * grid columns, and WndProc discards or alters a few window messages before the base handler runs.
 */
using System;
using System.Linq;
using System.Media;

using System.Windows.Forms;

using System.Collections.Generic;

using Microsoft.Win32;
using ElreTia;

using Microsoft.VisualBasic;
using System.Security.Cryptography;
using System.Globalization;

namespace CalsaDex.UserControls
{
    public partial class ucScanner : UserControl
    {
#region Functions
        #region Methods

        /// <summary>
        /// Perfoms shred,exclude, and scan with security operations depending upon the variable :eAIPAction: value.
        /// <example>
        /// Call <b>PerformShredExcludeAction</b> as <em> PerformShredExcludeAction() </em>
        /// </example>
        /// </summary>
        /// <returns>returns TRUE if one of the action is success else returns FALSE</returns>        
        public bool PerformShredExcludeAction()
        {
            // Stays false unless a branch sets it. An exception before the assignment, such as
            // RunWorkerAsync throwing because its worker is still busy, makes the method return
            // false.
            bool bRetVal = false;

            try
            {
                // The ticked rows are captured into moTicked before any worker is started.
                moTicked = TickedRows();
                // Reset on every call; only the registered ShredWithSecurity branch turns it back
                // on.
                bAddToVault = false;

                // during the free clean the button should be hide and it should not be trail_expired
                if (cGlobal.cRegDetails.IsRegistered & !cGlobal.cRegDetails.IsExpired)
                {
                    // For a registered, unexpired licence, three controls are hidden and
                    // QthG0mDJkGc is shown and enabled before any action starts; the single &
                    // evaluates both properties.
                    Scan_Result_btnGo.Visible = false;
                    kO5G0Pj0euq.Visible = false;
                    tV6G0XRmtSO.Visible = false;

                    QthG0mDJkGc.Visible = true;
                    this.QthG0mDJkGc.Enabled = true;
                }

                // The registered Shred, ShredWithSecurity, Exclude and FreeClean branches put a
                // code in text1 and cGlobal.CfFGQnQpSfh ("1" for the shred and free-clean paths,
                // "3" for exclusion) and "Ascending" in cGlobal.Ep4GQmw5jQL just before
                // RunWorkerAsync. The unregistered Shred branches start backgroundWorker1 without
                // setting them.
                switch (eAIPAction)
                {

                    case AIPAction.Shred:

                        bAddToVault = false;

                        // during the free clean the button should be hide and it should not be trail_expired
                        if (cGlobal.cRegDetails.IsRegistered & !cGlobal.cRegDetails.IsExpired)
                        {
                            QcwGhv9sKS1.Visible = true;

                            text1 = "1";

                            cGlobal.CfFGQnQpSfh = text1;
                            cGlobal.Ep4GQmw5jQL = "Ascending";

                            // backgroundWorker1 serves Shred and FreeClean, ShredWithSecurity uses
                            // backgroundWorker2, and Exclude uses backgroundWorker3.
                            this.backgroundWorker1.RunWorkerAsync();

                            bRetVal = true;

                            break;
                        }
                        else
                        {
                            // Without a valid licence, cleaning still runs in two cases: the
                            // one-time e-mail setup with the free app registered and the free
                            // clean not done, or any setup where the database allows trial
                            // cleaning and the free clean is not done. Each case loads the count
                            // of items already cleaned first.
                            if ((cGlobal.SetupType == cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER) && ((cGlobal.oSQLiteDB.GetFreeAppRegistered() == 1) && (cGlobal.oSQLiteDB.IsFreeCleanDone == 0)))
                            {
                                cGlobal.cRegDetails.CurrentFreeCleanItems_NL = cGlobal.oSQLiteDB.GetNLItemCleaned();
                                // These unlicensed branches start the worker but leave bRetVal
                                // false, so the caller sees false even though work began.
                                this.backgroundWorker1.RunWorkerAsync();
                            }
                            else if ((cGlobal.oSQLiteDB.IsCleaninngAllowInTrail() == 1) && (cGlobal.oSQLiteDB.IsFreeCleanDone == 0))
                            {
                                cGlobal.cRegDetails.CurrentFreeCleanItems_NL = cGlobal.oSQLiteDB.GetNLItemCleaned();
                                this.backgroundWorker1.RunWorkerAsync();
                            }
                            else
                            {
                                // When neither condition holds, nothing is started and cu2GpT0UC2T
                                // is called instead.
                                cu2GpT0UC2T();
                                bRetVal = false;
                            }

                            break;
                        }
                   

                    case AIPAction.ShredWithSecurity:

                        // during the free clean the button should be hide and it should not be trail_expired
                        if (cGlobal.cRegDetails.IsRegistered & !cGlobal.cRegDetails.IsExpired)
                        {
                            bAddToVault = true;
                            QcwGhv9sKS1.Visible = true;

                            text1 = "1";

                            cGlobal.CfFGQnQpSfh = text1;
                            cGlobal.Ep4GQmw5jQL = "Ascending";

                            this.QthG0mDJkGc.Visible = true;
                            this.QthG0mDJkGc.Enabled = true;
                            // Unlike Shred, an unregistered or expired licence has no free-clean
                            // fallback for this action and goes straight to cu2GpT0UC2T.
                            this.backgroundWorker2.RunWorkerAsync();

                            bRetVal = true;

                            break;
                        }
                        else
                        {
                            cu2GpT0UC2T();
                            bRetVal = false;
                            break;
                        }



                    case AIPAction.Exclude:
                        bAddToVault = false;
                        // Exclude has no licence check; the two buttons are disabled through
                        // DisableControls(false) before backgroundWorker3 is queued.
                        DisableControls(false);

                        text1 = "3";

                        cGlobal.CfFGQnQpSfh = text1;
                        cGlobal.Ep4GQmw5jQL = "Ascending";

                        this.QthG0mDJkGc.Visible = true;
                        this.QthG0mDJkGc.Enabled = true;
                        this.backgroundWorker3.RunWorkerAsync();


                        bRetVal = true;
                        break;

                    // None starts nothing and returns false, but the finally block still clears
                    // the shared values.
                    case AIPAction.None:
                        break;

                    // FreeClean skips the licence check here. OpenFreeCleaningForm_24Hours selects
                    // it only after the free-clean dialog asks for it and the stored clean time is
                    // under 24 hours old.
                    case AIPAction.FreeClean:

                        bAddToVault = false;
                        QcwGhv9sKS1.Visible = true;
                        text1 = "1";

                        cGlobal.CfFGQnQpSfh = text1;
                        cGlobal.Ep4GQmw5jQL = "Ascending";

                        this.backgroundWorker1.RunWorkerAsync();

                        bRetVal = true;
                        break;

                }

            }
            catch (Exception ex)
            {
                logger.WriteLog("msc_PerformShredExcludeAction", ex.Message);
            }
            finally
            {
                // Runs on every exit, including after a caught exception, setting three flags to
                // false and emptying text1 and the two shared cGlobal strings.
                YrEGMpYhS8j = false;
                cGlobal.aKPGQgxsnT0 = false;
                text1 = string.Empty;                
                cGlobal.CfFGQnQpSfh = string.Empty;
                cGlobal.Ep4GQmw5jQL = string.Empty;
                CH7GM0Q6ldx = false;
            }
            return bRetVal;
        }

        /// <summary>
        /// Sets the enabled state of the shred/exclude and scan results buttons on the UI thread.
        /// </summary>
        /// <param name="bEnable">The button state to be set.</param>
        private void DisableControls(bool bEnable)
        {
            MethodInvoker mi = null;

            try
            {
                // Off the UI thread, the method re-enters itself through Invoke, which blocks
                // until the UI thread has run it; on the UI thread, each button state is passed to
                // the UIThread helper separately.
                if (this.InvokeRequired)
                {
                    if (mi == null)
                        mi = delegate ()
                        {
                            DisableControls(bEnable);
                        };
                    this.Invoke(mi);
                }
                else
                {
                    this.UIThread(delegate
                    {
                        kO5G0Pj0euq.Enabled = bEnable;
                    });

                    this.UIThread(delegate
                    {
                        tV6G0XRmtSO.Enabled = bEnable;
                    });
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog("DisableControls", ex.Message);
            }
        }

        /// <summary>
        /// <em><strong> OpenFreeCleaningForm_24Hours </strong></em>.
        /// </summary>
        /// <remarks>
        /// This method opens the free clean or shred/exclude window depending upon the registration state and language.
        /// </remarks>
        /// <param name="sender">An <b>object</b> type refference for Shred/Exclude button clicked .</param>
        /// <param name="e"><b>EventArgs</b> which has the event argumnet refference.</param>
        private void OpenFreeCleaningForm_24Hours(object sender, EventArgs e)
        {
            try
            {
                List<int> colExcludedExts = new List<int>();
                colExcludedExts = wGTGbAFRHHx();
                // If no element of the list from wGTGbAFRHHx satisfies A6iG6M5w6TH, a message is
                // shown and nothing else runs, not even InitControl.
                if (!colExcludedExts.Exists(A6iG6M5w6TH))
                {

                    cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("strsErrorCleanExApp"), cGlobal.GetProductName(),
                                        cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                
                    return;
                
                }

                // bShowMsg starts true and is cleared only on the non-English one-time e-mail
                // path, so the shred/exclude box is skipped only there.
                this.InitControl();
                bool bShowMsg = true;
                int iSelectedFilesCount;

                // Two parallel flows follow. The English flow checks IsRegistered alone, while the
                // non-English flow also treats an expired registration as unregistered.
                if (CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToString() == "EN")
                {

                    if (!cGlobal.cRegDetails.IsRegistered)
                    {
                        // For the one-time e-mail setup, a stored "yes" shows the after-24-hours
                        // screen. Otherwise Cs0GpkqCvQv runs, and a Shred is performed when it
                        // leaves cGlobal.vgDTAu55OTC true.
                        if (cGlobal.SetupType == cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER)
                        {
                            if (cGlobal.oSQLiteDB.OneTimeFreeCleaning == "yes")
                            {
                                showAfter24HoursFreeClean();
                            }
                            else
                            {

                                Cs0GpkqCvQv();

                                if (cGlobal.vgDTAu55OTC)
                                {

                                    eAIPAction = AIPAction.Shred;
                                    PerformShredExcludeAction();
                                }
                            }

                        }
                        else if (ParseDateToTimeInHours() > 24)
                        {
                            // More than 24 hours since the stored clean time leads to the
                            // after-24-hours screen. With no stored time the hours come back as 0,
                            // so the free-clean dialog below is shown.
                            showAfter24HoursFreeClean();
                        }
                        else
                        {

                            // The dialog receives the selected file count, whether a PDF is among
                            // the selection, and the traces left. Both result flags are cleared
                            // before it is shown, so only the dialog can set them.
                            bool IsPDFFile = isPdfFileSelected(out iSelectedFilesCount);
                            frm24HoursFreeClean frmF24HrsFreeClean = new frm24HoursFreeClean(iSelectedFilesCount, IsPDFFile);
                            frmF24HrsFreeClean.TracesLeft = cGlobal.GetTracesLeft();

                            frmF24HrsFreeClean.StartFreeClean = false;
                            frmF24HrsFreeClean.ShowRegistration = false;

                            cGlobal.MainForm.ShowExternalForm(frmF24HrsFreeClean, true);

                            // The two flags are read independently, so the dialog can request
                            // navigation and a free clean at once.
                            if (frmF24HrsFreeClean.ShowRegistration)
                            {
                                cGlobal.MainForm.NavigationItemChanged(null, null);
                            }

                            if (frmF24HrsFreeClean.StartFreeClean)
                            {
                                // Language and elapsed time are checked again after the modal
                                // dialog closes. At exactly 24.0 hours the dialog is shown,
                                // because the test above needs more than 24, but no clean starts,
                                // because this test needs less than 24.
                                if (CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToString() == "EN")
                                {
                                    if (ParseDateToTimeInHours() < 24)
                                    {
                                        eAIPAction = AIPAction.FreeClean;
                                        m_StopScan = false;
                                        PerformShredExcludeAction();
                                    }
                                }
                            }
                        }

                    }
                    else if (bShowMsg)
                    {

                        // Registered English users get the shred/exclude box, which receives the
                        // same list object that is cleared once it closes. Only DialogResult.OK
                        // runs PerformShredExcludeAction, using whatever eAIPAction holds at that
                        // point.
                        bool IsPDFFile = isPdfFileSelected(out iSelectedFilesCount);
                        cShredExcludeBox oProccessingBox = new cShredExcludeBox(colExcludedExts, false, iSelectedFilesCount, true, IsPDFFile);
                        oProccessingBox.StartPosition = FormStartPosition.CenterParent;
                        this.kO5G0Pj0euq.Enabled = true;

                        cGlobal.MainForm.ShowExternalForm(oProccessingBox, true);

                        DialogResult result = oProccessingBox.DialogResult;
                        oProccessingBox = null;
                        colExcludedExts.Clear();
                        m_StopScan = false;

                        if (result == DialogResult.OK)
                        {
                            this.PerformShredExcludeAction();
                        }
                    }
                }
                else
                {


                    // Both "not registered" and "registered but expired" count as unlicensed here.
                    if (!((cGlobal.cRegDetails.IsRegistered) && (!cGlobal.cRegDetails.IsExpired)))
                    {
                        if (cGlobal.SetupType == cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER)
                        {
                            if (cGlobal.oSQLiteDB.OneTimeFreeCleaning == "yes")
                            {
                                showAfter24HoursFreeClean();
                            }
                            else
                            {

                                bool IsPDFFile = isPdfFileSelected(out iSelectedFilesCount);
                                frm24HoursFreeClean frmF24HrsFreeClean = new frm24HoursFreeClean(iSelectedFilesCount, IsPDFFile);
                                frmF24HrsFreeClean.TracesLeft = cGlobal.GetTracesLeft();

                                frmF24HrsFreeClean.StartFreeClean = false;
                                frmF24HrsFreeClean.ShowRegistration = false;
                                // This dialog also has StartOneTimeFreeClean, which is reset
                                // first. Only that flag triggers Cs0GpkqCvQv and the possible
                                // Shred; StartFreeClean and ShowRegistration are not read on this
                                // path.
                                frmF24HrsFreeClean.StartOneTimeFreeClean = false;

                                cGlobal.MainForm.ShowExternalForm(frmF24HrsFreeClean, true);

                                if (frmF24HrsFreeClean.StartOneTimeFreeClean)
                                {

                                    Cs0GpkqCvQv();

                                    if (cGlobal.vgDTAu55OTC)
                                    {
                                        eAIPAction = AIPAction.Shred;
                                        PerformShredExcludeAction();
                                    }
                                }
                            }

                            // Set whatever the dialog returned, so a one-time e-mail user never
                            // reaches the shred/exclude box, while other unlicensed setup types
                            // keep bShowMsg true and do.
                            bShowMsg = false;

                        }
                    }

                    if (bShowMsg)
                    {

                        bool IsPDFFile = isPdfFileSelected(out iSelectedFilesCount);
                        cShredExcludeBox oProccessingBox = new cShredExcludeBox(colExcludedExts, false, iSelectedFilesCount, true, IsPDFFile);
                        oProccessingBox.StartPosition = FormStartPosition.CenterParent;
                        this.kO5G0Pj0euq.Enabled = true;
                        cGlobal.MainForm.ShowExternalForm(oProccessingBox, true);

                        DialogResult result = oProccessingBox.DialogResult;
                        oProccessingBox = null;
                        colExcludedExts.Clear();
                        m_StopScan = false;

                        if (result == DialogResult.OK)
                        {
                            this.PerformShredExcludeAction();
                        }
                    }

                }



            }
            catch (Exception ex)
            {
                logger.WriteLog("btnShredExcludeFiles_Click", ex.Message);
            }
        }


        /// <summary>
        /// Method whether OneTimeCleanDateTime in hours
        /// </summary>
        /// <returns>hours</returns>
        /// 
        public static double ParseDateToTimeInHours()
        {
            // Returns 0 when no clean time is stored, or when both the exact parse and the
            // fallback fail; callers read 0 as less than 24 hours.
            double hours = 0;
            try
            {
                if (cGlobal.oSQLiteDB.OneTimeCleanDateTime == "" ||
                    cGlobal.oSQLiteDB.OneTimeCleanDateTime == null)
                {
                    return hours;
                }

                string strDate = "";
                try
                {
                    // The stored value is split on '|' and only the first field is used. The inner
                    // catch keeps a short value usable: a string with no '|' leaves strDate as the
                    // whole string, because sessionDetails[1] throws after strDate is set.
                    string[] sessionDetails = cGlobal.oSQLiteDB.OneTimeCleanDateTime.Split('|');
                    strDate = sessionDetails[0];
                    int sessionTimeOutInSecond = Convert.ToInt32(sessionDetails[1]);
                    string sTimeZone = sessionDetails[2];
                }
                catch (Exception ex)
                {
                }

                // The clean time is parsed exactly with a culture built from the language and
                // country abbreviations joined by a hyphen. Any mismatch with the format throws
                // and moves to the fallback.
                var Localization = new CultureInfo(CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv + "-" + CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings.CountryAbbv); 
                string sFormat = "dd/MM/yyyy HH:mm:ss";
                DateTime dtCleanDate = DateTime.ParseExact(strDate, sFormat, Localization.DateTimeFormat);
                // Formatting the current time and parsing it back drops fractional seconds, so a
                // clean time 26 hours 30 minutes before now gives 26.5. If the current culture
                // writes other separators, the invariant parse throws and the fallback is used.
                string strCurrDateTime = DateTime.Now.ToString(sFormat);
                DateTime dtCurrDateTime = DateTime.ParseExact(strCurrDateTime, sFormat, CultureInfo.InvariantCulture);
                TimeSpan ts = dtCurrDateTime - dtCleanDate;
                hours = ts.TotalHours;
            }
            catch (Exception ex)
            {
                try
                {
                    // The fallback receives the full stored string, not only the date field, and
                    // returns 0 itself when it cannot parse it.
                    hours = ParseDateToTimeInHours(cGlobal.oSQLiteDB.OneTimeCleanDateTime);
                }
                catch (Exception ex1)
                {
                }
            }
            return hours;
        }

        /// <summary>
        /// Parses a loosely formatted date with Convert.ToDateTime under the current culture and
        /// returns the hours from it to now. The result is 0 when parsing throws, and about 0 when
        /// the text splits into fewer than three parts on both '/' and '-', because myDate then
        /// stays at DateTime.Now.
        /// </summary>
        public static double ParseDateToTimeInHours(string oneTimeCleanDate)
        {
            double hours = 0;
            try
            {
                DateTime myDate = DateTime.Now;
                string strDate = oneTimeCleanDate;
                string[] sessionDetails = strDate.Split('/');

                try
                {
                    // With three or more '/' parts, the first two are swapped, turning day/month
                    // into month/day. The third part keeps everything after the second '/', such
                    // as the year and time.
                    if (sessionDetails.Count() > 2)
                    {
                        myDate = Convert.ToDateTime(sessionDetails[1] + "/" + sessionDetails[0] + "/" + sessionDetails[2]);
                    }
                }
                catch (Exception ex)
                {
                    // If the swapped order does not parse, the original order is tried; a second
                    // failure goes to the outer catch and 0 is returned.
                    myDate = Convert.ToDateTime(sessionDetails[0] + "/" + sessionDetails[1] + "/" + sessionDetails[2]);
                }

                // The '-' split also runs, and when it yields three or more parts, its result
                // replaces the one from the '/' split.
                string[] sesDetails = strDate.Split('-');

                try
                {
                    if (sesDetails.Count() > 2)
                    {
                        myDate = Convert.ToDateTime(sesDetails[1] + "/" + sesDetails[0] + "/" + sesDetails[2]);
                    }
                }
                catch (Exception ex)
                {
                    myDate = Convert.ToDateTime(sesDetails[0] + "/" + sesDetails[1] + "/" + sesDetails[2]);
                }

                string sFormat = "dd/MM/yyyy HH:mm:ss";
                string strCurrDateTime = DateTime.Now.ToString(sFormat);
                DateTime dtCurrDateTime = DateTime.Now;
                // The result is negative when the parsed date lies after the current time.
                TimeSpan ts = dtCurrDateTime - myDate;
                hours = ts.TotalHours;
            }
            catch (Exception ex)
            {
            }
            return hours;
        }

        /// <summary>
        /// This method is used to create a menu list for right-click on the sub data grid view in scan sub page.
        /// </summary>
        /// <example>
        /// Call <b>AddContextMenu</b> as <em> AddContextMenu() </em>
        /// </example>
        private void AddContextMenu()
        {
            try
            {
                // Items are appended in this order so the index comments match their positions.
                // Items 4 and 5 share one handler, and calling the method again appends a second
                // set.
                contextMenu1.MenuItems.Add(CalsaDex.lang.cResourceManager.LoadString("strsExclude"), CheckTab_Click); // 0
                contextMenu1.MenuItems.Add(CalsaDex.lang.cResourceManager.LoadString("strsStopShred"), UncheckTab_Click); // 1
                contextMenu1.MenuItems.Add(CalsaDex.lang.cResourceManager.LoadString("strsAutoShred"), InvertTabTracked_Click); // 2
                contextMenu1.MenuItems.Add(CalsaDex.lang.cResourceManager.LoadString("strsScanWithSecurity"), OpenMenu_Click); // 3
                contextMenu1.MenuItems.Add(CalsaDex.lang.cResourceManager.LoadString("strsScanSecurityUndelete"), OpenFreeCleaningForm_24Hours); // 4
                contextMenu1.MenuItems.Add(CalsaDex.lang.cResourceManager.LoadString("strsScanSecurityOvewrite"), OpenFreeCleaningForm_24Hours); // 5
            }
            catch (Exception ex)
            {
                logger.WriteLog("AddContextMenu", ex.Message);
            }
        }

        /// <summary>
        /// method <b>WndProc</b> for refferencing to the default windows window procedure and the messageboex that are defined.
        /// <example>
        /// Invoke <b>WndProc</b> : by passing reffered string :m: Message User Defined
        /// 
        /// </example>
        /// <param name="m">Mesage refference string.</param>
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // Listen for operating system messages.
            int iToDisable = 0;
            // Dividing LParam by 65536 drops the low 16 bits, so the branch runs only when the
            // upper half is zero: 0x00000003 gives 0, while 0x00010003 gives 1. The menu item is
            // then changed with flag value 3.
            if (m.Msg == 0x117)
            {
                if (m.LParam.ToInt32() / 65536 == 0)
                {
                    iToDisable = 0;
                    iToDisable = 3;
                    EnableMenuItem(m.WParam, 0xF030, iToDisable);
                }
            }
            // These two checks return without calling base.WndProc, so matching messages are
            // discarded. Masking WParam with 0xFFF0 ignores its low four bits, so any value from
            // 0xF030 to 0xF03F is caught.
            if (m.Msg == 0xA1 && m.WParam.ToInt32() == 0x2)
            {
                return;
            }
            if (m.Msg == 0x112 && ((m.WParam.ToInt32() & 0xFFF0) == 0xF030))
            {
                return;
            }
            base.WndProc(ref m);
        }

#endregion Methods
#region Events

        /// <summary>
        /// method is called when the scan grid is resized. 
        /// </summary>
        private void OnScanGridSizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Skips the rebuild until the grid has columns, so a resize before they exist does
                // nothing.
                if (dataGridView1.ColumnCount > 0)
                {
                    CreateAndSetGridColumns();
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog("OnScanGridSizeChanged", ex.Message);
            }
        }

        /// <summary>
        /// method is called when the panel is resized. 
        /// </summary>
        private void OnPanel1SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (dataGridView2.ColumnCount > 0)
                {
                    // Resizing the panel reruns LoadFireFoxData once dataGridView2 has columns.
                    LoadFireFoxData();
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog("OnPanel1SizeChanged", ex.Message);
            }
        }

        /// <summary>
        /// method is called when the detail grid is resized. 
        /// </summary>
        private void OnDetailGridSizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (dataGridView5.ColumnCount > 0)
                {
                    // AddTableHeaderCheckBox is rerun on every resize once the grid has columns.
                    AddTableHeaderCheckBox();
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog("OnDetailGridSizeChanged", ex.Message);
            }
        }

        /// <summary>
        /// method is called when the summary grid is resized. 
        /// </summary>
        private void OnSummaryGridSizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (dataGridView6.ColumnCount > 0)
                {
                    // SetupProblemsListGrid is rerun on every resize once the grid has columns.
                    SetupProblemsListGrid();
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog("OnSummaryGridSizeChanged", ex.Message);
            }
        }

        /// <summary>
        /// method is called when the file grid is resized; spreads the remaining width over the path columns. 
        /// </summary>
        private void OnFileGridSizeChanged(object sender, EventArgs e)
        {
            try
            {
                int iRemainingWidth;
                if (dataGridView3.ColumnCount > 0)
                {
                    // Below major version 6, the fixed columns include index 16 and the shared
                    // columns are 8 to 10; otherwise, the shared columns are 7 to 9.
                    if (Environment.OSVersion.Version.Major < 6)
                    {
                        // The remaining width is the grid width minus the fixed columns and 5
                        // pixels, floored at 300, so the three shared columns together never get
                        // less than 300.
                        iRemainingWidth = dataGridView3.Width - (dataGridView3.Columns[0].Width + dataGridView3.Columns[1].Width + dataGridView3.Columns[16].Width + dataGridView3.Columns[12].Width + dataGridView3.Columns[6].Width + dataGridView3.Columns[11].Width + dataGridView3.Columns[2].Width + dataGridView3.Columns[3].Width + 5);
                        if (iRemainingWidth < 300)
                        {
                            iRemainingWidth = 300;
                        }
                        dataGridView3.Columns[8].Width = iRemainingWidth / 3;
                        dataGridView3.Columns[9].Width = iRemainingWidth / 3;
                        // The last shared column takes the rounding remainder; for example, 301
                        // splits into 100, 100 and 101.
                        dataGridView3.Columns[10].Width = iRemainingWidth - (dataGridView3.Columns[8].Width + dataGridView3.Columns[9].Width);
                    }
                    else
                    {
                        iRemainingWidth = dataGridView3.Width - (dataGridView3.Columns[0].Width + dataGridView3.Columns[1].Width + dataGridView3.Columns[13].Width + dataGridView3.Columns[11].Width + dataGridView3.Columns[10].Width + dataGridView3.Columns[2].Width + dataGridView3.Columns[3].Width + 5);
                        if (iRemainingWidth < 300)
                        {
                            iRemainingWidth = 300;
                        }
                        dataGridView3.Columns[7].Width = iRemainingWidth / 3;
                        dataGridView3.Columns[8].Width = iRemainingWidth / 3;
                        dataGridView3.Columns[9].Width = iRemainingWidth - (dataGridView3.Columns[7].Width + dataGridView3.Columns[8].Width);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog("OnFileGridSizeChanged", ex.Message);
            }
        }

        /// <summary>
        /// method is called when the panel is resized. 
        /// </summary>
        private void ucScanner_panel2Sizechanged(object sender, EventArgs e)
        {
            try
            {
                int iRemainingWidth;
                string sLanguage;
                if (dataGridView4.ColumnCount > 0)
                {
                    // Uses the same pattern for dataGridView4, with columns 8, 9 and 11 sharing
                    // the width left after eight fixed columns and 5 pixels.
                    iRemainingWidth = dataGridView4.Width - (dataGridView4.Columns[0].Width + dataGridView4.Columns[10].Width + dataGridView4.Columns[15].Width + dataGridView4.Columns[13].Width + dataGridView4.Columns[5].Width + dataGridView4.Columns[12].Width + dataGridView4.Columns[1].Width + dataGridView4.Columns[2].Width + 5);
                    if (iRemainingWidth < 300)
                    {
                        iRemainingWidth = 300;
                    }
                    dataGridView4.Columns[8].Width = iRemainingWidth / 3;
                    dataGridView4.Columns[9].Width = iRemainingWidth / 3;
                    dataGridView4.Columns[11].Width = iRemainingWidth - (dataGridView4.Columns[8].Width + dataGridView4.Columns[9].Width);
                }

                // Without language settings, the width of column 5 is left unchanged.
                if (CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                {
                    sLanguage = CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToUpper();
                    if (sLanguage != "EN")
                    {
                        // For non-English languages, column 5 is set to 200 after the split, so
                        // the split above used its earlier width; the new width counts only at the
                        // next resize.
                        dataGridView4.Columns[5].Width = 200;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog("ucScanner_panel2Sizechanged", ex.Message);
            }
        }

        /// <summary>
        /// Asks the user to confirm and marks the scan as started.
        /// </summary>
        private void btnShredExcludeFiles_Click(object sender, EventArgs e)
        {
            try
            {

                DialogResult Vmsg = cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("strsmolestscan"), cGlobal.GetProductName(),
                                    cMessageBox.CMButtons.YesNo, cMessageBox.CMIcon.Question);

                // Only a Yes answer changes state, setting m_isCanceled to true; No leaves it as
                // it was.
                if (Vmsg == DialogResult.Yes)
                    m_isCanceled = true;

            }
            catch (Exception ex)
            {
                logger.WriteLog("btnShredExcludeFiles_Click", ex.Message);
            }
        }

        #endregion
#endregion
    }
}
