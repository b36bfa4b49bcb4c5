/*
 * Partial form code that shows post-clean nag dialogs, updates the language flag and localized
 * captions, and schedules a one-off startup task. It also polls running browsers, starts scheduled
 * scans, applies fonts and hides the window. BrowserStartupCountNag sets dtScanDateTime,
 * CreateOneTimeSchedule reads it to build the trigger, and the field is then reset to default, so
 * the schedule method depends on that order. InitTimer starts a one-second WinForms timer whose
 * tick calls AllBrowserRunningList, which writes registry value "bi", and deletes the startup task
 * once cGlobal reports the product as registered.
 */
using ElreTia;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;
using Newtonsoft.Json;
using CalsaDex.lang;
using CalsaDex.Nags;
using CalsaDex.Properties;
using Resources = CalsaDex.Properties.Resources;
using CalsaDex.UserControls;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

namespace CalsaDex
{
    public partial class frmMains : Form
    {
        /// <summary>
        /// Fires the URL silently on the UI thread. bCallBrowserSet is not read here.
        /// </summary>
        public void SilentUrlfire(string url, bool bCallBrowserSet = false)
        {
            try
            {
                // ControlExtensions.UIThread runs the delegate in the form's UI context. The
                // exception message is logged with the form's ToString text, and nothing is
                // rethrown.
                ControlExtensions.UIThread(this, delegate
                {
                    this.FireEventTrackingPixel(url);
                });
            }
            catch (Exception ex)
            {
                this.logger.WriteLog(string.Format("Error while calling Browser: {0}, {1}", this, ex.Message));
            }
        }

        public void showAfterFreeCleanNag()
        {
            try
            {
                // Shows the nag with its three output flags cleared first, so any true value seen
                // afterwards was set by the nag form itself.
                AfterFree24HoursCleanNag afterFree24HoursCleanNag = new AfterFree24HoursCleanNag();
                afterFree24HoursCleanNag.StartFreeClean = false;
                afterFree24HoursCleanNag.ShowRegistrationForm = false;
                afterFree24HoursCleanNag.ShowFixNowBtn = false;
                this.ShowExternalForm(afterFree24HoursCleanNag, true);
                // This is read after ShowExternalForm returns. Only a true value set through the
                // nag's UI sends the main form to its navigation handler; null sender and args are
                // passed.
                if (afterFree24HoursCleanNag.ShowRegistrationForm)
                {
                    cGlobal.MainForm.NavigationItemChanged(null, null);
                }
            }
            catch (Exception ex)
            {
                // This uses the same log tag as showAfterOneTimeFreeCleanNag, so the two failures
                // cannot be told apart in the log.
                this.logger.WriteLog("Free_Scan.cs.10.064", ex.Message);
            }
        }

        public void showAfterOneTimeFreeCleanNag()
        {
            try
            {
                // Same flow as showAfterFreeCleanNag, but with the AfterFree24HoursCleaningNag
                // form type.
                AfterFree24HoursCleaningNag afterFree24HoursCleaningNag = new AfterFree24HoursCleaningNag();
                afterFree24HoursCleaningNag.StartFreeClean = false;
                afterFree24HoursCleaningNag.ShowRegistrationForm = false;
                afterFree24HoursCleaningNag.ShowFixNowBtn = false;
                this.ShowExternalForm(afterFree24HoursCleaningNag, true);
                if (afterFree24HoursCleaningNag.ShowRegistrationForm)
                {
                    cGlobal.MainForm.NavigationItemChanged(null, null);
                }
            }
            catch (Exception ex)
            {
                this.logger.WriteLog("Free_Scan.cs.10.064", ex.Message);
            }
        }

        private void SetLanguageFlag(string languageCode)
        {
            // Codes are two-letter lowercase values. Any other code, including "EN" in uppercase
            // or null, which a C# string switch sends to default, shows the English flag.
            Image image = Resources.english_flag;
            switch (languageCode)
            {
                case "en":
                    image = Resources.english_flag;
                    break;
                case "da":
                    image = Resources.danish_flag;
                    break;
                case "nl":
                    image = Resources.dutch_flag;
                    break;
                case "fr":
                    image = Resources.french_flag;
                    break;
                case "de":
                    image = Resources.german_flag;
                    break;
                case "it":
                    image = Resources.italian_flag;
                    break;
                case "ja":
                    image = Resources.japanese_flag;
                    break;
                case "no":
                    image = Resources.norwegian_flag;
                    break;
                case "pt":
                    image = Resources.portuguese_flag;
                    break;
                case "es":
                    image = Resources.spanish_flag;
                    break;
                case "sv":
                    image = Resources.swedish_flag;
                    break;
                case "fi":
                    image = Resources.finnish_flag;
                    break;
                case "ru":
                    image = Resources.russian_flag;
                    break;
                default:
                    image = Resources.english_flag;
                    break;
            }
            this.picLanguageFlag.Image = image;
        }

        private void SetLanguageText()
        {
            try
            {
                // The captions are filled in order inside one try with an empty catch. If a
                // LoadString throws, the later labels keep their old text and ShowRunningStatus is
                // skipped.
                this.cNBWelcome.Text = cResourceManager.LoadString("txtChangeLang");
                this.cScanner.Text = cResourceManager.LoadString("txtMarkAsDeleted");
                this.cSecureValut.Text = cResourceManager.LoadString("txtSecureVault");
                this.cSetting.Text = cResourceManager.LoadString("txtSettings");
                // Builds the header as the localized "txtVersion" text, a space, then the
                // application version string.
                this.lblHeaderTitle.Text = cResourceManager.LoadString("txtVersion") + " " + cGlobal.GetApplicationVersion();
                this.cRegister.Text = cResourceManager.LoadString("REGISTER");
                this.lblInfoLine2.Text = cGlobal.GetProductName();
                this.ShowRunningStatus();
                this.lnkLabelMain.Text = cResourceManager.LoadString("{COMPANY_WEBSITE_LINK}");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Registers a one-off task that runs this executable with argument b at dtScanDateTime.
        /// dtScanDateTime must be set before the call. The date is rebuilt without milliseconds.
        /// The argument "/U" or "/U:2" selects the scheduler base name, and any other value
        /// uses the startup name. The suffix c is appended in both cases. Every failure is
        /// swallowed, so the caller cannot tell whether a task was created.
        /// </summary>
        private void CreateOneTimeSchedule(string b, string c)
        {
            TaskService taskService = new TaskService();
            string text = string.Empty;
            bool flag = true;
            try
            {
                // The non-short-circuit | evaluates both comparisons. With bools the result
                // is the same as ||.
                if (b == "/U" | b == "/U:2")
                {
                    // For example, b "/U:2" with c "_Task" names the task GetSchedulerName() +
                    // "_Task".
                    text = cGlobal.GetSchedulerName() + c;
                }
                else
                {
                    text = cGlobal.GetSchedulerName_Startup() + c;
                }
                DateTime scanStartTime = new DateTime(this.dtScanDateTime.Year, this.dtScanDateTime.Month, this.dtScanDateTime.Day, this.dtScanDateTime.Hour, this.dtScanDateTime.Minute, this.dtScanDateTime.Second);
                TaskDefinition taskDefinition = taskService.NewTask();
                // The task runs under the current user's interactive token, so it acts only when
                // that user is logged on.
                taskDefinition.RegistrationInfo.Author = Environment.UserName;
                taskDefinition.RegistrationInfo.Description = text;
                taskDefinition.Principal.LogonType = TaskLogonType.InteractiveToken;
                // Major version 6 and above is Windows Vista and later. Only there is the highest
                // run level requested, and earlier systems keep the default level.
                if (Environment.OSVersion.Version.Major > 5)
                {
                    taskDefinition.Principal.RunLevel = TaskRunLevel.Highest;
                }
                cTaskScheduler cTaskScheduler = new cTaskScheduler();
                cTaskScheduler.timePicker = scanStartTime;
                cTaskScheduler.TriggerSettings t = new cTaskScheduler.TriggerSettings();
                t.OneTimeOnly.Active = true;
                t.OneTimeOnly.Date = scanStartTime;
                t.b_Once = true;
                // CreateSchedule fills the trigger into taskDefinition from t. When it returns
                // false, nothing is registered and no error is reported.
                flag = cTaskScheduler.CreateSchedule(ref t, ref taskDefinition);
                if (flag)
                {
                    string path = Application.ExecutablePath;
                    string arguments = b;
                    // The action starts this same executable with b as its only argument, with no
                    // working directory given.
                    taskDefinition.Actions.Add(new ExecAction(path, arguments, null));
                    taskService.RootFolder.RegisterTaskDefinition(text, taskDefinition);
                }
            }
            catch (Exception)
            {
            }
        }

        public void BrowserStartupCountNag()
        {
            try
            {
                // The previous "_Startup" task is deleted first, so each call leaves at most the
                // one task scheduled below.
                this.DeleteScheduleSTARTUPTask("_Startup");
                this.logger.WriteLog("clsSendAlert BrowserStartupCountNag start");
                this.dtScanDateTime = DateTime.Now;
                // Example: a notification delay of 30 at 10:00:00.500 gives 10:30:00.500, and
                // CreateOneTimeSchedule drops the milliseconds to 10:30:00.
                this.dtScanDateTime = DateTime.Now.AddMinutes((double)cGlobal.GetNotificationDelay());
                // "/U:3" matches neither "/U" nor "/U:2", so the task gets the startup scheduler
                // name plus "_Startup".
                this.CreateOneTimeSchedule("/U:3", "_Startup");
                // The flag is written even when CreateOneTimeSchedule failed silently, because
                // that method never reports failure.
                cGlobal.SetRegistryValue("IsBrowserStartup", 1, RegistryValueKind.DWord);
                // The field is reset so a later read does not see this startup time. If an earlier
                // step throws, the reset is skipped.
                this.dtScanDateTime = default(DateTime);
            }
            catch (Exception ex)
            {
                this.logger.WriteLog("clsSendAlert BrowserStartupCountNag", ex.Message);
            }
        }

        public void InitTimer()
        {
            // This is a System.Windows.Forms.Timer, so each tick runs on the UI thread and a slow
            // process scan delays other UI work.
            this.uiTimer = new Timer();
            this.uiTimer.Tick += new EventHandler(this.tmrCheck_Tick);
            this.uiTimer.Interval = 1000;
            this.uiTimer.Start();
        }

        private void tmrCheck_Tick(object sender, EventArgs e)
        {
            // The boolean result is ignored here. The call only matters for its registry write.
            this.AllBrowserRunningList();
            if (cGlobal.cRegDetails.IsRegistered)
            {
                // While registered, this delete is repeated every second, including after the task
                // is already gone.
                this.DeleteScheduleSTARTUPTask("_Startup");
            }
        }

        /// <summary>
        /// Returns true if any of the five browser filters matched a process. It also stores in
        /// "bi" a code for the browser whose process started most recently: Opera 0, IE 1, Firefox
        /// 2, Edge 3, Chrome 4.
        /// </summary>
        public bool AllBrowserRunningList()
        {
            bool result = false;
            try
            {
                bool isFirefoxRunning = false;
                bool isOperaRunning = false;
                bool isIERunning = false;
                bool isEdgeRunning = false;
                bool isChromeRunning = false;
                double firefoxSeconds = 0.0;
                double ieSeconds = 0.0;
                double chromeSeconds = 0.0;
                double edgeSeconds = 0.0;
                double operaSeconds = 0.0;
                DateTime edgeTime, chromeTime, ieTime, operaTime, firefoxTime;
                // Start times default to now. Each is overwritten only when that browser is found,
                // and only running browsers take part in the comparison below.
                edgeTime = chromeTime = ieTime = operaTime = firefoxTime = DateTime.Now;

                if (Process.GetProcesses().Where(IsFirefoxRunning).ToList().Count() > 0)
                {
                    // The process list is fetched a second time, and the ForEach keeps the start
                    // time of the last matching process in enumeration order, not the earliest or
                    // latest one.
                    Process.GetProcesses().Where(IsFirefoxRunning).ToList().ForEach(process => firefoxTime = process.StartTime);
                    isFirefoxRunning = true;
                    result = true;
                }
                if (Process.GetProcesses().Where(IsOperaRunning).ToList().Count() > 0)
                {
                    Process.GetProcesses().Where(IsOperaRunning).ToList().ForEach(process => operaTime = process.StartTime);
                    isOperaRunning = true;
                    result = true;
                }
                if (Process.GetProcesses().Where(IsIERunning).ToList().Count() > 0)
                {
                    Process.GetProcesses().Where(IsIERunning).ToList().ForEach(process => ieTime = process.StartTime);
                    isIERunning = true;
                    result = true;
                }
                if (Process.GetProcesses().Where(IsEdgeRunning).ToList().Count() > 0)
                {
                    Process.GetProcesses().Where(IsEdgeRunning).ToList().ForEach(process => edgeTime = process.StartTime);
                    isEdgeRunning = true;
                    result = true;
                }
                if (Process.GetProcesses().Where(IsChromeRunning).ToList().Count() > 0)
                {
                    Process.GetProcesses().Where(IsChromeRunning).ToList().ForEach(process => chromeTime = process.StartTime);
                    isChromeRunning = true;
                    result = true;
                }

                // nearestSeconds holds the smallest elapsed time so far. Zero means no browser has
                // been compared yet.
                double nearestSeconds = 0.0;
                if (isFirefoxRunning)
                {
                    firefoxSeconds = Math.Abs(firefoxTime.Subtract(DateTime.Now).TotalSeconds);
                    if (nearestSeconds == 0.0)
                    {
                        nearestSeconds = firefoxSeconds;
                    }
                    // Firefox is checked first, so nearestSeconds has just been set to its own
                    // value. The >= test is therefore always true when Firefox runs, and "bi"
                    // becomes 2.
                    if (Math.Abs(firefoxSeconds) >= nearestSeconds)
                    {
                        nearestSeconds = Math.Abs(firefoxSeconds);
                        cGlobal.SetRegistryValue("bi", 2, RegistryValueKind.DWord);
                    }
                }
                if (isIERunning)
                {
                    ieSeconds = Math.Abs(ieTime.Subtract(DateTime.Now).TotalSeconds);
                    if (nearestSeconds == 0.0)
                    {
                        nearestSeconds = ieSeconds;
                    }
                    // The <= tests let a later browser in the order Firefox, IE, Chrome, Edge,
                    // Opera win ties. Example: Firefox started 600 s ago and Chrome 120 s ago
                    // gives 600, then 120 <= 600, so "bi" ends as 4.
                    if (Math.Abs(ieSeconds) <= nearestSeconds)
                    {
                        nearestSeconds = Math.Abs(ieSeconds);
                        cGlobal.SetRegistryValue("bi", 1, RegistryValueKind.DWord);
                    }
                }
                if (isChromeRunning)
                {
                    chromeSeconds = Math.Abs(chromeTime.Subtract(DateTime.Now).TotalSeconds);
                    if (nearestSeconds == 0.0)
                    {
                        nearestSeconds = chromeSeconds;
                    }
                    if (Math.Abs(chromeSeconds) <= nearestSeconds)
                    {
                        nearestSeconds = Math.Abs(chromeSeconds);
                        cGlobal.SetRegistryValue("bi", 4, RegistryValueKind.DWord);
                    }
                }
                if (isEdgeRunning)
                {
                    edgeSeconds = Math.Abs(edgeTime.Subtract(DateTime.Now).TotalSeconds);
                    if (nearestSeconds == 0.0)
                    {
                        nearestSeconds = edgeSeconds;
                    }
                    if (Math.Abs(edgeSeconds) <= nearestSeconds)
                    {
                        nearestSeconds = Math.Abs(edgeSeconds);
                        cGlobal.SetRegistryValue("bi", 3, RegistryValueKind.DWord);
                    }
                }
                if (isOperaRunning)
                {
                    operaSeconds = Math.Abs(operaTime.Subtract(DateTime.Now).TotalSeconds);
                    if (nearestSeconds == 0.0)
                    {
                        nearestSeconds = operaSeconds;
                    }
                    if (Math.Abs(operaSeconds) <= nearestSeconds)
                    {
                        nearestSeconds = Math.Abs(operaSeconds);
                        // When no browser is running, "bi" is not written and keeps its previous
                        // value.
                        cGlobal.SetRegistryValue("bi", 0, RegistryValueKind.DWord);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, for example from reading a process's start time, ends the
                // comparison early. The result still reflects browsers found before the throw.
                cGlobal.Logger.WriteLog("AllBrowserRunningList" + ex.Message);
            }
            return result;
        }

        public void startScanFromschdeule()
        {
            try
            {
                int browserSlctChange = 0;
                this.Visible = true;
                this.IsLog_CreateLogChecked = this.bCreateLog;
                this.dtScanDateTime = DateTime.Now;
                // The block flag chooses between default scan options, passed on as 0, and the
                // saved options, passed on as 1. The same value also sets
                // ucHome.IsLastScannedDefault.
                if (cGlobal.IsIndividual1Block)
                {
                    this.SetDefaultScanOptions();
                    browserSlctChange = 0;
                    ucHome.IsLastScannedDefault = true;
                }
                else
                {
                    this.LoadSavedScanOptions();
                    browserSlctChange = 1;
                    ucHome.IsLastScannedDefault = false;
                }
                if (this.oHomeUI != null)
                {
                    this.oHomeUI.SaveUISetting_Custom(browserSlctChange);
                }
                this.ShowScreen(5, 5, 0);
                // BackgroundWorker throws if RunWorkerAsync is called while it is busy, so a scan
                // already in progress is left to continue.
                if (!this.oBgWorker1.IsBusy)
                {
                    this.oBgWorker1.RunWorkerAsync();
                }
                // Application.Run starts a message loop on this thread and blocks until the form
                // closes. It throws if the thread already runs a loop, which the catch then logs.
                Application.Run(this);
                // This runs only after the form's message loop has ended.
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog("Free_Scan.cs.10.115" + ex.Message);
            }
        }

        public void setFonts()
        {
            try
            {
                this.lblHeaderTitle.Font = cGlobal.AppFontSmallRegular;
                this.lblPhone.Font = cGlobal.AppFont13pxSemibold;
                this.btnHeaderAction.Font = cGlobal.AppFontSmallRegular;
                this.cNBWelcome.Font = cGlobal.AppFont13pxSemibold;
                this.cScanner.Font = cGlobal.AppFont13pxSemibold;
                this.cSecureValut.Font = cGlobal.AppFont13pxSemibold;
                this.cSetting.Font = cGlobal.AppFont13pxSemibold;
                this.cRegister.Font = cGlobal.AppFont13pxSemibold;
                this.lblInfoLine2.Font = cGlobal.AppFontSmallRegular;
                this.lblInfoLine1.Font = cGlobal.AppFontNormalBold;
                // The language fonts are set after every base font. If NameAbbv is null, the
                // exception is swallowed but all earlier assignments have already taken effect.
                if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                {
                    if (cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower() != "en")
                    {
                        // Non-English languages get the smaller 12px scanner caption, while
                        // English gets the small bold info line instead.
                        this.cScanner.Font = cGlobal.AppFont12pxSemibold;
                    }
                    if (cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower() == "en")
                    {
                        this.lblInfoLine1.Font = cGlobal.AppFontSmallBold;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void RefreshUI()
        {
            try
            {
            }
            catch (Exception)
            {
            }
        }

        public void MinimizeAppToTray()
        {
            try
            {
                // Hiding only sets Visible to false on the UI thread. WindowState and the taskbar
                // state are not changed here.
                ControlExtensions.UIThread(this, delegate
                {
                    base.Visible = false;
                });
            }
            catch (Exception ex)
            {
                this.logger.WriteLog(string.Format("Error in setting Minimize App To Tray: {0}, {1}", base.Name, ex.Message));
            }
        }

        public void MinimizeAppToTray_NL()
        {
            try
            {
                // This has the same body and log text as MinimizeAppToTray.
                ControlExtensions.UIThread(this, delegate
                {
                    base.Visible = false;
                });
            }
            catch (Exception ex)
            {
                this.logger.WriteLog(string.Format("Error in setting Minimize App To Tray: {0}, {1}", base.Name, ex.Message));
            }
        }
    }
}
