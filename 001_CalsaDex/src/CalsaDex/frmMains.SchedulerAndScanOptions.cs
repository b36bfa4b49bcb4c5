/*
 * Reacts to custom window messages and scheduled prompts on the main form, and builds the scan
 * configuration in ElreTia.cGlobal.oWhat2Search before a scan screen is shown. WndProc sends each
 * recognised message id to ShowScheduler, a nag or result helper, or a scheduled-task deletion.
 * ShowScheduler and ShowNoTracesNag share one sequence: close other visible forms, build default
 * options or load saved ones, store the matching custom flag (0 for defaults, 1 for saved) through
 * oHomeUI, then refresh the log setting, the summary and the screen. Both option methods replace
 * the global oWhat2Search object, so earlier references to it do not see the new options. Every
 * method catches its exceptions and writes the message to the logger instead of rethrowing.
 */
using System;
using ElreTia;
using System.Collections.Generic;
using System.Windows.Forms;
namespace CalsaDex
{
public partial class frmMains : System.Windows.Forms.Form
{
public void CloseIfOtherWindowsOpen()
{
try
{
// Disposing a form removes it from OpenForms, so the loop counts down from the last index to keep
// the remaining indices valid.
for (int i = System.Windows.Forms.Application.OpenForms.Count - 1; i >= 0; i += -1)
{
System.Windows.Forms.Form frm = System.Windows.Forms.Application.OpenForms[i];
if (!frm.IsDisposed && frm != null)
{
if (frm.Visible)
{
// Forms are compared by Name, so any form with the same Name as this one is kept; hidden forms are
// also left open.
if (frm.Name != this.Name)
{
frm.Dispose();
}
}
}
}
}
catch (Exception ex)
{
logger.WriteLog("", ex.Message);
}
}
private void ShowScheduler(bool bComplete)
{
try
{
// When aKPGQgxsnT0 is set, only an informational message is shown and no scan is prepared;
// strCustom is lowercased before it is formatted into that message.
if (ElreTia.cGlobal.aKPGQgxsnT0)
{
string strCustom = ElreTia.cGlobal.Ep4GQmw5jQL;
if (!string.IsNullOrEmpty(strCustom))
{
strCustom = strCustom.ToLower();
}
cMessageBox.Show(string.Format(lang.cResourceManager.LoadString("strOutlookNotResponding"), ElreTia.cGlobal.GetProductName(), strCustom), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
}
else if (cMessageBox.Show(string.Format(lang.cResourceManager.LoadString("strLaunchingScheduled"), ElreTia.cGlobal.GetProductName()) + System.Environment.NewLine + lang.cResourceManager.LoadString("strLaunchingScheduled2"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.YesNo, cMessageBox.CMIcon.Question, this) == System.Windows.Forms.DialogResult.Yes)
{
// bComplete picks the option source. True resets to defaults and stores 0, false loads saved
// options and stores 1, and SaveUISetting_Custom receives that number.
int nUstom = 0;
//'We need to close other windows since here Outlook Advanced Setup may be open
CloseIfOtherWindowsOpen();
if (bComplete)
{
SetDefaultScanOptions();
nUstom = 0;
}
else
{
LoadSavedScanOptions();
nUstom = 1;
}
if (!(oHomeUI == null))
{
oHomeUI.SaveUISetting_Custom(nUstom);
}
CheckLog();
ShowScreen(5, 5, 0);
IsLog_CreateLogChecked = bCreateLog;
oHomeUI.UpdateSummaryPage();
}
return;
}
catch (Exception ex)
{
logger.WriteLog("", ex.Message);
}
}
private void ShowNoTracesNag(bool b)
{
try
{
// The dialog is modal while the tray icon is hidden. The scheduled task IdProtSchedNL_Nags is
// deleted whatever the dialog returns.
noTracesNag = new CalsaDex.Nags.frmNL_NoTraces_Nag_OneTime();
this.notifyIconForSystray.Visible = false;
System.Windows.Forms.DialogResult result;
result = noTracesNag.ShowDialog();
this.notifyIconForSystray.Visible = true;
DeleteScheduleNLTask("IdProtSchedNL_Nags");
// Only a result other than Abort goes on. It shows this form, prepares options as ShowScheduler
// does, and starts the worker only when it is idle, because RunWorkerAsync throws on a busy
// BackgroundWorker.
if (result != DialogResult.Abort)
{
noTracesNag.Close();
this.Visible = true;
int nUstom = 0;
//'We need to close other windows since here Outlook Advanced Setup may be open
CloseIfOtherWindowsOpen();
if (b)
{
SetDefaultScanOptions();
nUstom = 0;
}
else
{
LoadSavedScanOptions();
nUstom = 1;
}
if (!(oHomeUI == null))
{
oHomeUI.SaveUISetting_Custom(nUstom);
}
CheckLog();
IsLog_CreateLogChecked = bCreateLog;
oHomeUI.UpdateSummaryPage();
ShowScreen(5, 5, 0);
if (!oBgWorker1.IsBusy)
oBgWorker1.RunWorkerAsync();
}
}
catch (Exception ex)
{
logger.WriteLog("", ex.Message);
}
}
private void ShowProtectNowResults(bool b)
{
try
{
// This method differs from ShowHalfProtectedResults only in which global flag it sets before the
// remaining trace count is passed to ShowResultRoaster.
ElreTia.cGlobal.wW7GQprYCAZ = true;
int l = ElreTia.cGlobal.GetTracesLeft();
ShowResultRoaster(l, true);
}
catch (Exception ex)
{
logger.WriteLog("", ex.Message);
}
}
private void ShowHalfProtectedResults(bool b)
{
try
{
ElreTia.cGlobal.fiuGQb6FGLs = true;
int l = ElreTia.cGlobal.GetTracesLeft();
ShowResultRoaster(l, true);
}
catch (Exception ex)
{
logger.WriteLog("", ex.Message);
}
}
private void SetDefaultScanOptions()
{
try
{
// One oCommonSearchOp instance is later assigned to both the Outlook and file system
// SearchOptions, so a change made through either one affects both.
ElreTia.cCommonSearchOptions oCommonSearchOp = new ElreTia.cCommonSearchOptions();
ElreTia.cScanOptions cDefaultScanOptions = new ElreTia.cScanOptions();
ElreTia.cGlobal.oWhat2Search = new ElreTia.cWhat2Search();
oCommonSearchOp.GeneralSearchOptions.CreditCard = true;
oCommonSearchOp.GeneralSearchOptions.SocialSecNo = true;
oCommonSearchOp.GeneralSearchOptions.Telephone = false;
oCommonSearchOp.SearchInfoFromVault = true;
if (ElreTia.cGlobal.oWhat2Search.ScanOptions == null)
{
ElreTia.cGlobal.oWhat2Search.ScanOptions = new ElreTia.cScanOptions();
}
// The assignments below run after SelectAll, so they take precedence over anything it set, for
// example Registry becomes false.
ElreTia.cGlobal.oWhat2Search.ScanOptions.SelectAll();
ElreTia.cGlobal.oWhat2Search.ScanOptions.AddToVault = true;
// 'store found id in VAULT
ElreTia.cGlobal.oWhat2Search.ScanOptions.insertiontblMiscOptions();
if (ElreTia.cGlobal.oWhat2Search.PersonalInformationVault == null)
{
ElreTia.cGlobal.oWhat2Search.PersonalInformationVault = new ElreTia.cPersonalInformationVault();
}
ElreTia.cGlobal.oWhat2Search.PersonalInformationVault.Load();
if (ElreTia.cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions == null)
{
ElreTia.cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions = new ElreTia.cOutlookSearchOptions();
}
if (ElreTia.cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions == null)
{
ElreTia.cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions = new ElreTia.cFileSystemScanOptions();
}
// A second, separately loaded cScanOptions supplies the saved excluded folders, which are inserted
// at the front of the current list. It is disposed straight afterwards, and only the inserted
// entries are kept.
cDefaultScanOptions = new ElreTia.cScanOptions();
cDefaultScanOptions.Load();
ElreTia.cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions.ExcludeFolderList.InsertRange(0, cDefaultScanOptions.FileSystemScanOptions.ExcludeFolderList);
cDefaultScanOptions.Dispose();
cDefaultScanOptions = null;
ElreTia.cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions.SearchOptions = oCommonSearchOp;
ElreTia.cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions.ScanAttachments = true;
ElreTia.cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions.SearchOptions = oCommonSearchOp;
// File size and attachment size limits are both switched on, each with the value 10.
ElreTia.cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions.MaxSizeLimit = 10;
ElreTia.cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions.SizeLimit = true;
ElreTia.cGlobal.oWhat2Search.ScanOptions.Registry = false;
ElreTia.cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions.AttachmentFileSize = 10;
ElreTia.cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions.LimitAttachmentFileSize = true;
ElreTia.cGlobal.oWhat2Search.ScanOptions.AddToVault = true;
ElreTia.cGlobal.oWhat2Search.ScanOptions.EncryptionType = ElreTia.eEncryptionType.enumXceed;
ElreTia.cGlobal.oWhat2Search.ScanOptions.ArchiveExtension = ".advid";
}
catch (Exception ex)
{
logger.WriteLog("", ex.Message);
}
}
private void LoadSavedScanOptions()
{
try
{
ElreTia.cGlobal.oWhat2Search = new ElreTia.cWhat2Search();
ElreTia.cGlobal.oWhat2Search.ScanOptions = new ElreTia.cScanOptions();
// If Load succeeds, the saved options stay and only the encryption type and archive extension are
// forced to the default values. If it fails, SetDefaultScanOptions replaces oWhat2Search, and the
// object created above is dropped.
if (ElreTia.cGlobal.oWhat2Search.ScanOptions.Load())
{
ElreTia.cGlobal.oWhat2Search.ScanOptions.EncryptionType = ElreTia.eEncryptionType.enumXceed;
ElreTia.cGlobal.oWhat2Search.ScanOptions.ArchiveExtension = ".advid";
}
else
{
SetDefaultScanOptions();
}
// In both cases a fresh vault is created and loaded afterwards.
ElreTia.cGlobal.oWhat2Search.PersonalInformationVault = new ElreTia.cPersonalInformationVault();
ElreTia.cGlobal.oWhat2Search.PersonalInformationVault.Load();
}
catch (Exception ex)
{
logger.WriteLog("", ex.Message);
}
}
private void showDiscountNag()
{
try
{
// The nag appears only when the NAG_STARTUP registry value converts to true.
bool bnuag = Convert.ToBoolean(ElreTia.cGlobal.GetRegistryValue("NAG_STARTUP", 1));
if (bnuag)
{
frmUnRegisteredNagIndefinately oNagFrmRoboform = new frmUnRegisteredNagIndefinately();
System.Windows.Forms.DialogResult myNagResult = oNagFrmRoboform.ShowDialog();
// Any result other than OK ends the process through Application.Exit and then Environment.Exit(0).
// OK refreshes the navigation and runs a message loop on this form.
if (myNagResult != DialogResult.OK)
{
System.Windows.Forms.Application.Exit();
Environment.Exit(0);
}
else
{
NavigationItemChanged(null, null);
System.Windows.Forms.Application.Run(this);
}
}
}
catch (Exception ex)
{
logger.WriteLog("", ex.Message);
}
}
private void InvokeMethod()
{
try
{
// A call from another thread is re-sent to the UI thread with Invoke and then returns, so the code
// below runs only on the form's own thread.
if (this.InvokeRequired)
{
this.Invoke(new MethodInvoker(InvokeMethod));
return;
}
// The update form is shown only when this is the sole open form, or when exactly two forms are
// open and one of them has the name returned by that call.
if (System.Windows.Forms.Application.OpenForms.Count == 1 | (System.Windows.Forms.Application.OpenForms.Count == 2 && (System.Windows.Forms.Application.OpenForms[0].Name == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(235500) | System.Windows.Forms.Application.OpenForms[1].Name == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(235500))))
{
{
// The timer is paused while the update form is open. The finally block turns it back on unless
// bDoNotShowVaultMessagebox is set.
oHomeUI.PvTimer.Enabled = false;
try
{
frmUpdates updNag = new frmUpdates();
ShowExternalForm(updNag, true);
}
catch (Exception ex)
{
logger.WriteLog("", ex.Message);
}
finally
{
if (!oHomeUI.bDoNotShowVaultMessagebox)
oHomeUI.PvTimer.Enabled = true;
}
}
}
}
catch (Exception ex)
{
logger.WriteLog("", ex.Message);
}
}
public void RestartApplication()
{
try
{
// Refreshes the registered, expired and days-left values in cGlobal.cRegDetails from
// cArmadilloHelper; no form or process is restarted.
ElreTia.cArmadilloHelper oArm = new ElreTia.cArmadilloHelper();
ElreTia.cGlobal.cRegDetails.IsRegistered = oArm.IsRegistered();
ElreTia.cGlobal.cRegDetails.IsExpired = oArm.Expired();
ElreTia.cGlobal.cRegDetails.DaysLeft = oArm.DaysLeft();
oArm = null;
}
catch (Exception ex)
{
logger.WriteLog(string.Format("Frm Id [{0}]. Error {1}", this.Name, ex.Message));
}
}
protected override void WndProc(ref Message m)
{
try
{
// 0x10 is WM_CLOSE. It reaches the default handler only while isProcessing is false; otherwise the
// close request is swallowed.
if (m.Msg == 0x10)
{
// 'WM_CLOSE
if (isProcessing.Equals(false))
{
base.WndProc(ref m);
}
}
else
{
base.WndProc(ref m);
}
// The custom ids are checked after the default handling above. The NL branches return early and
// skip the WM_ACTIVATEAPP check at the end.
if (m.Msg.Equals(WindowMessaging.WindowMessages.MessageId1))
{
// 'WM_SETRUNSCAN
LaunchAndRefresh();
base.WndProc(ref m);
}
else if (m.Msg.Equals(WindowMessaging.WindowMessages.MessageId2))
{
// 'WM_SETRUNSCAN_SCHEDULED
ShowScheduler(true);
base.WndProc(ref m);
}
else if (m.Msg.Equals(WindowMessaging.WindowMessages.MessageId3))
{
// 'WM_SETRUNSCAN_TERM
ShowScheduler(false);
base.WndProc(ref m);
}
else if (m.Msg.Equals(WindowMessaging.WindowMessages.MessageId4))
{
// 'WM_SETRUNSCAN_STARTUP
if (ElreTia.cGlobal.bHiddenToTray || this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
{
if (!ElreTia.cGlobal.cRegDetails.IsRegistered)
{
Show_NewStartupNag();
base.WndProc(ref m);
}
else
{
ShowStartupNag();
base.WndProc(ref m);
}
}
else
{
DeleteScheduleSTARTUPTask("IdProtSchedStartup");
}
}
else if (m.Msg.Equals(WindowMessaging.WindowMessages.MessageId5))
{
// 'WM_SETRUNSCAN_STARTUP_BROWSER
if (!ElreTia.cGlobal.bHiddenToTray && this.WindowState != System.Windows.Forms.FormWindowState.Minimized)
{
if (!ElreTia.cGlobal.cRegDetails.IsRegistered)
{
Show_BrowserStartupNag();
base.WndProc(ref m);
}
else
{
DeleteScheduleSTARTUPTask("IdProtSchedIEStartup");
}
}
else
{
DeleteScheduleSTARTUPTask("IdProtSchedIEStartup");
}
}
else if (m.Msg.Equals(WindowMessaging.WindowMessages.MessageId6))
{
// 'WM_SHOW_NL_NOTRACES_SCHEDULED
if (ElreTia.cGlobal.bHiddenToTray)
{
ShowNoTracesNag(true);
base.WndProc(ref m);
}
else
{
DeleteScheduleNLTask("IdProtSchedNL_Nags");
}
return;
}
else if (m.Msg.Equals(WindowMessaging.WindowMessages.MessageId7))
{
// 'WM_SHOW_NL_NOTRACES_WAIT30SEC
if (ElreTia.cGlobal.bHiddenToTray)
{
ShowProtectNowResults(true);
base.WndProc(ref m);
}
else
{
DeleteScheduleNLTask("IdProtSchedNL");
DeleteScheduleNLTask("IdProtSchedNL_15Min");
// A full-screen offer opens only when the stored NL date differs from today's short date string.
// For example, count 0 with yesterday's date gives NAG_NL, count 2 gives NAG_NLDTE, and today's
// date gives nothing.
int nag100 = ElreTia.cGlobal.oSQLiteDB.Get_NL_ProtectNowNagCount();
if (nag100 < 1 && ElreTia.cGlobal.oSQLiteDB.Get_NL_Date() != System.DateTime.Now.ToShortDateString())
{
LaunchFullScreenFirst("NAG_NL");
}
else if (nag100 >= 1 && ElreTia.cGlobal.oSQLiteDB.Get_NL_Date() != System.DateTime.Now.ToShortDateString())
{
LaunchFullScreenFirst("NAG_NLDTE");
}
}
return;
}
else if (m.Msg.Equals(WindowMessaging.WindowMessages.MessageId8))
{
// 'WM_SHOW_NL_NOTRACES_SCHEDULED_15Min_NAG_50Percent
if (ElreTia.cGlobal.bHiddenToTray)
{
ShowHalfProtectedResults(true);
base.WndProc(ref m);
}
else
{
DeleteScheduleNLTask("IdProtSchedNL");
DeleteScheduleNLTask("IdProtSchedNL_15Min");
// This uses the same date test as the branch above, with the 50 percent nag count choosing between
// NL_NAG_50_PERC and NL_NAG_50_PERCDTE.
int nag50 = ElreTia.cGlobal.oSQLiteDB.Get_NL_50PerNagCount();
if (nag50 < 1 && ElreTia.cGlobal.oSQLiteDB.Get_NL_Date() != System.DateTime.Now.ToShortDateString())
{
Launch100PerOfferResult("NL_NAG_50_PERC");
}
else if (nag50 >= 1 && ElreTia.cGlobal.oSQLiteDB.Get_NL_Date() != System.DateTime.Now.ToShortDateString())
{
Launch100PerOfferResult("NL_NAG_50_PERCDTE");
}
}
return;
}
else if ((m.Msg == 0x1C))
{
base.WndProc(ref m);
HideLiveSupportNag();
}
}
catch (Exception ex)
{
logger.WriteLog("", ex.Message);
}
}
}
}
