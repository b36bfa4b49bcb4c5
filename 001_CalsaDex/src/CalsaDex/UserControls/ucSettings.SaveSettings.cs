/*
 * Saves the settings page and applies the saved choices. The save button first writes the checkbox
 * states to SQLite through SaveSettings, and only if that succeeds does it apply logging, the
 * startup registry value and the Outlook integration. The integration is changed only when the
 * checkbox differs from the registered state, and that change needs elevation through
 * CheckElevation, which may relaunch the program with /cfg and end this process. Installing
 * compiles a library with the running CLR's compiler, registers two DLLs with RegAsm and writes
 * values under HKLM\SOFTWARE\<product>; uninstalling deletes that key. The remaining handlers are
 * a one-shot timer that reapplies the integration and the scheduling radio buttons that set up the
 * day and time controls.
 */
using CodeVendor.Controls;
using ElreTia;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace CalsaDex.UserControls
{
    public partial class ucSettings : UserControl
    {
      /// <summary>
      /// The post-save steps run only when SaveSettings returns true, so a failed database write
      /// applies nothing else and shows no message. An exception from any step goes to the catch,
      /// and the finally restores the cursor.
      /// </summary>
      private void btnSaveSettings_Click(object b, EventArgs c)
      {
        try
        {
          string strMessage = lang.cResourceManager.LoadString("xlNAqjvsKL");
          // The wait cursor covers the database and integration work, and the finally block resets
          // it whichever path is taken.
          this.Cursor = Cursors.WaitCursor;

          if (SaveSettings())
          {
              // The global logging switch follows chkWriteLog only after the setting has been
              // stored.
              if (chkWriteLog.Checked)
                        {
              cGlobal.EnableLogging();
                        }
                        else
              cGlobal.DisableLogging();

              // Both branches store the same DWORD from chkStartup.Checked, so it becomes 1 when
              // checked and 0 when unchecked. Only the unchecked branch also deletes the two named
              // scheduled startup tasks through the main form.
              if (chkStartup.Checked)
                        {
              cGlobal.SetRegistryValue("9kJD2XcvfQ9A8jJtqHCZ", (chkStartup.Checked) ? 1 : 0, Microsoft.Win32.RegistryValueKind.DWord);
                        }
                        else
                        {

              cGlobal.SetRegistryValue("9kJD2XcvfQ9A8jJtqHCZ", (chkStartup.Checked) ? 1 : 0, Microsoft.Win32.RegistryValueKind.DWord);

              cGlobal.MainForm.DeleteScheduleSTARTUPTask("aD8QLtjPuiEQWJ5jcl");
              cGlobal.MainForm.DeleteScheduleSTARTUPTask("UyEyI3F9LdL29wBSwZUrh");

                        }

                        // elevationError stays false unless CheckElevation sets it. It decides
                        // which message is shown below and whether the save button is disabled.
                        bool elevationError = false;
                        // The integration is touched only when the checkbox differs from the state
                        // IsContextMenuHandlerRegistered reports. Saving again without changing it neither asks for
                        // elevation nor reinstalls anything.
                        if (chkOutlookIntegration.Checked != IsContextMenuHandlerRegistered())
                        {
                            // When the process is not elevated and the user accepts,
                            // CheckElevation can start an elevated instance with /cfg and exit
                            // this process, so the lines after it would not run.
                            CheckElevation(ref elevationError);
                            if (!elevationError)
                            {
                                // The progress dialog is closed with CloseAll after the install or
                                // uninstall returns. An exception from either call skips CloseAll
                                // and lands in the outer catch.
                                frmShowTransDialog transDialog = new frmShowTransDialog();
                transDialog.Show((IWin32Window)this, lang.cResourceManager.LoadString("gLAiXeZAiY"));
                                if (chkOutlookIntegration.Checked)
                                {
                                    InstallOutlookIntegration();
                                }
                                else
                                {
                                    UninstallOutlookIntegration();
                                }
                                transDialog.CloseAll();
                            }
                            else
                            {
                                // After an elevation failure the checkbox is reset to the
                                // registered state. The UI then shows what is really installed,
                                // and a later save finds no difference and does not prompt again.
                                chkOutlookIntegration.Checked = IsContextMenuHandlerRegistered();
                            }
                        }

            // An elevation failure gets its own message and leaves the save button enabled. A
            // success shows the saved message and disables the button.
            if (elevationError)
            {
              cMessageBox.Show(lang.cResourceManager.LoadString("qZ07Pbg4SM"),
              cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
            }
                        else
                        {
              cMessageBox.Show(lang.cResourceManager.LoadString("SAyeCXdB5Po"),
              cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                            btnSaveSettings.Enabled = false;
                            btnSaveSettings.Invalidate();
                        }


          }
        }
        catch (Exception err)
        {
          // Errors are logged by message only, and the user sees no dialog for them.
          oLogger.WriteLog("RsrzDRxUqYg0k6OBsZUyg", err.Message);
        }
        finally
        {
          this.Cursor = Cursors.Default;
        }
      }
        /// <summary>
        /// bError is only ever set to true here, so the caller's initial value stands unless a
        /// failure occurs. An already elevated process returns with nothing changed. If elevation
        /// is impossible, an information message is shown and bError is set. If the user answers
        /// No, bError is set. If the user answers Yes, UAC.Elevate is asked to start with /cfg;
        /// when it reports success, this process ends.
        /// </summary>
        public void CheckElevation(ref bool bError)
        {
            bool elevated;
            if (!UAC.AmElevated())
            {
                if (UAC.CanElevate())
                {
                    if (System.Windows.Forms.DialogResult.Yes ==
                    (cMessageBox.Show(string.Format(lang.cResourceManager.LoadString("KgOOefiqtWX"),
          cGlobal.GetProductName()),
          cGlobal.GetProductName(),
          cMessageBox.CMButtons.YesNo, cMessageBox.CMIcon.Question)))
                    {
                        // elevated is cleared before the call because Elevate reports its outcome
                        // through this ref parameter alongside bError.
                        elevated = false;
                        UAC.Elevate("/cfg", ref bError, ref elevated);
                        if (elevated)
                        {
                            // The flag is set before shutdown begins so that any code reading
                            // cGlobal.bCleanInProgress while the application closes sees it set.
                            cGlobal.bCleanInProgress = true;
                            Application.Exit();
                            // Application.Exit only asks the message loops to close and then
                            // returns. Environment.Exit ends the process right away with code 0,
                            // before control can go back to btnSaveSettings_Click.
                            Environment.Exit(0);
                        }
                    }
                    else
                    {
                        bError = true;
                    }
                }
                else
                {
                    cMessageBox.Show(string.Format(lang.cResourceManager.LoadString("2JqiyrOCYxm0n"), 
          cGlobal.GetProductName()), 
          cGlobal.GetProductName(), 
          cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                    bError = true;
                }
            }
        }

      /// <summary>
      /// The timer disables itself first so each enable gives exactly one tick. This path applies
      /// the integration from the checkbox without the elevation check or the changed-state test
      /// that the save button uses, then shows the saved message. Errors are logged and the dialog
      /// is left as is.
      /// </summary>
      private void tmrApplyOutlook_Tick(object b, EventArgs c)
      {
        tmrApplyOutlook.Enabled = false;
        try
        {
          frmShowTransDialog transDialog = new frmShowTransDialog();
          // The dialog text here is passed directly rather than loaded through the resource
          // manager.
          transDialog.Show((IWin32Window)this, "6fnEQtYg");
          if (chkOutlookIntegration.Checked)
          {
            InstallOutlookIntegration();
          }
          else
          {
            UninstallOutlookIntegration();
          }
          transDialog.CloseAll();
          cMessageBox.Show(lang.cResourceManager.LoadString("SAyeCXdB5Po"),
          cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
        }
        catch (Exception err)
        {
          oLogger.WriteLog("tKsDuyTgdpIfPmUgE2Jf7", err.Message);
        }
      }

        /// <summary>
        /// Does nothing unless cOutlook reports Outlook installed. Three external processes run one
        /// after another, and each is awaited before the next starts: the compiler builds a library
        /// into the startup folder, then RegAsm registers two DLLs with /install /codebase. Exit
        /// codes are not read, so a failing step does not stop the later ones.
        /// </summary>
        private void InstallOutlookIntegration()
        {
            RegistryKey softwareKey = null;
            RegistryKey appKey = null;
            try
            {
                if (cOutlook.IsOutlookInstalled())
                {
                    // Csc.exe and RegAsm.exe are taken from the directory of the CLR the program
                    // is running on, so both tools match that runtime.
                    string runtimeDir = System.Runtime.InteropServices.RuntimeEnvironment.GetRuntimeDirectory();
                    string compilerPath = Path.Combine(runtimeDir, "Csc.exe");
                    string startupPath = Application.StartupPath;

                    string redemptionDll = "Redemption64.dll";
                    string cdoDll = "CDOSysRC64.dll";
                    Process process = new Process();

                    ProcessStartInfo startInfo = new ProcessStartInfo();
                    startInfo.FileName = compilerPath;
                    // The output file name comes from cGlobal.yZJGQeO5VhY and the sources from
                    // cGlobal.Q1ZGQdXl1ud. The two interop assemblies are referenced by bare file
                    // names.
                    startInfo.Arguments = "/target:library /platform:x64 /out:" + Path.Combine(startupPath, cGlobal.yZJGQeO5VhY)
                                  + " " + cGlobal.Q1ZGQdXl1ud
                                  + " /reference:Interop.Redemption.dll /reference:Interop.CDO.dll";

                    startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    // With shell execute on and a hidden window style, the tools run without
                    // visible windows and no output is captured.
                    startInfo.UseShellExecute = true;
                    process.StartInfo = startInfo;
                    process.Start();
                    process.WaitForExit();

                    // The same ProcessStartInfo object is shared by all three processes. Setting
                    // Arguments through process.StartInfo changes that shared object, and FileName
                    // is switched to the registration tool for both registration runs.
                    process = new Process();
                    process.StartInfo = startInfo;
                    process.StartInfo.FileName = Path.Combine(runtimeDir, "RegAsm.exe");
                    process.StartInfo.Arguments = "/install /codebase " + Path.Combine(startupPath, redemptionDll);
                    process.Start();
                    process.WaitForExit();

                    process = new Process();
                    process.StartInfo = startInfo;
                    process.StartInfo.Arguments = "/install /codebase " + Path.Combine(startupPath, cdoDll);
                    process.Start();
                    process.WaitForExit();

                    // SOFTWARE under HKLM is opened for writing, which needs administrative
                    // rights; this is why the save button goes through CheckElevation before
                    // calling this method.
                    softwareKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE", true);
                    if (softwareKey != null)
                    {
                        // The product key is opened if it exists and created if not, so both a
                        // first install and a repeat install reach the value writes.
                        appKey = softwareKey.OpenSubKey(cGlobal.GetProductName(), true);
                        if (appKey == null)
                        {
                            appKey = softwareKey.CreateSubKey(cGlobal.GetProductName());
                        }
                        if (appKey != null)
                        {
                            // The three values are written together only when GIegCP1RbuUH is
                            // absent, so a repeat install keeps whatever values are already
                            // stored.
                            object existingValue = appKey.GetValue("GIegCP1RbuUH");
                            if (existingValue == null)
                            {
                                appKey.SetValue("GIegCP1RbuUH", cGlobal.L5pGQ5jKn63, Microsoft.Win32.RegistryValueKind.String);
                                appKey.SetValue("kPWEgVozf25J", cGlobal.BOYGQFitlL1, Microsoft.Win32.RegistryValueKind.String);
                                appKey.SetValue("yagjHlmkndi4", 3, Microsoft.Win32.RegistryValueKind.DWord);
                            }
                            // The keys are closed here on success; the finally block also closes
                            // them when an exception leaves them open.
                            appKey.Close();
                        }
                        softwareKey.Close();
                    }
                }
            }
            catch (Exception err)
            {
                oLogger.WriteLog("InstallOutlookIntegration", err.Message);
            }
            finally
            {
                if (appKey != null)
                {
                    appKey.Close();
                    appKey = null;
                }
                if (softwareKey != null)
                {
                    softwareKey.Close();
                    softwareKey = null;
                }
            }
        }

        /// <summary>
        /// Runs the same compiler command as the install path, then removes
        /// HKLM\SOFTWARE\&lt;product&gt; together with every subkey and value under it. Errors are
        /// logged and the method returns normally.
        /// </summary>
        private void UninstallOutlookIntegration()
        {
            RegistryKey softwareKey = null;

            try
            {
                string runtimeDir = System.Runtime.InteropServices.RuntimeEnvironment.GetRuntimeDirectory();
                string compilerPath = Path.Combine(runtimeDir, "Csc.exe");
                string startupPath = Application.StartupPath;

                Process process = new Process();

                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = compilerPath;
                startInfo.Arguments = "/target:library /platform:x64 /out:" + Path.Combine(startupPath, cGlobal.yZJGQeO5VhY)
                              + " " + cGlobal.Q1ZGQdXl1ud
                              + " /reference:Interop.Redemption.dll /reference:Interop.CDO.dll";

                startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                startInfo.UseShellExecute = true;
                process.StartInfo = startInfo;
                process.Start();
                process.WaitForExit();
                // This key is opened read-only, only to list subkey names, and is closed before
                // the delete, which works from Registry.LocalMachine directly.
                softwareKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE");
                if (softwareKey != null)
                {
                    string[] subKeyNames = softwareKey.GetSubKeyNames();
                    softwareKey.Close();
                    List<string> subKeys = new List<string>(subKeyNames);
                    // The name is checked first because DeleteSubKeyTree throws when the key does
                    // not exist. The comparison uses List.Contains, so it is case-sensitive.
                    if (subKeys.Contains(cGlobal.GetProductName()))
                    {
                        Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\" + cGlobal.GetProductName());
                    }
                }

                softwareKey = null;
            }
            catch (Exception err)
            {
                oLogger.WriteLog("fgqTjuSg8qIexvatM8DYw", err.Message);

                if (softwareKey != null)
                {
                    softwareKey.Close();
                    softwareKey = null;
                }
            }
        }

      /// <summary>
      /// Returns true only after the transaction commits. It creates the database if needed, opens
      /// it and ensures the Settings table exists, then inside one transaction adds any missing
      /// columns, writes the XmlFlag row, ensures smsSettings and writes its row. If OpenDatabase
      /// fails it returns false; if an exception occurs it rolls back when a transaction is open
      /// and returns false.
      /// </summary>
      private bool SaveSettings()
      {
                bool saved = false;
                bool inTransaction = false;

                cData data = new cData();
                try
                {
                    if (!data.IsDatabaseExists())
                    {
                        data.CreateDatabase();
                    }

                    if (data.OpenDatabase())
                    {
                        string sql = string.Empty;
            if (!data.IsTableExists("Settings"))
                        {
                // This CREATE runs before the transaction begins, so under SQLite autocommit the
                // new table stays even if the later steps roll back.
                sql = "CREATE TABLE Settings ( Name VARCHAR(20), Value VACHAR(20), PRIMARY KEY(Name) );";
                            data.oSQLitecommand.CommandText = sql;
                            data.oSQLitecommand.ExecuteNonQuery();
                        }

                        // The transaction is attached to the shared command, so every statement
                        // after this runs inside it. inTransaction tells the catch whether a
                        // rollback is needed.
                        data.oSQLiteTransaction = data.oSQLiteConnection.BeginTransaction();
                        data.oSQLitecommand.Transaction = data.oSQLiteTransaction;
                        inTransaction = true;

            if (data.IsTableExists("Settings"))
                        {
              // Each column is added only if IsFieldExists does not find it, so a Settings table
              // that lacks any of these columns gains it before the row is written.
              if (!data.IsFieldExists("Settings", "Name"))
                            {
                sql = "ALTER TABLE Settings ADD COLUMN Name VARCHAR(20);";
                                data.oSQLitecommand.CommandText = sql;
                                data.oSQLitecommand.ExecuteNonQuery();
                            }
              if (!data.IsFieldExists("Settings", "Value"))
                            {
                sql = "ALTER TABLE Settings ADD COLUMN Value VARCHAR(20);";
                                data.oSQLitecommand.CommandText = sql;
                                data.oSQLitecommand.ExecuteNonQuery();
                            }

                            if (!data.IsFieldExists("Settings", "XmlElement"))
                            {
                sql = "ALTER TABLE Settings ADD COLUMN XmlElement BOOL DEFAULT 0;";
                                data.oSQLitecommand.CommandText = sql;
                                data.oSQLitecommand.ExecuteNonQuery();
                            }
                            if (!data.IsFieldExists("Settings", "PdfElement"))
                            {
                sql = "ALTER TABLE Settings ADD COLUMN PdfElement BOOL DEFAULT 0;";
                                data.oSQLitecommand.CommandText = sql;
                                data.oSQLitecommand.ExecuteNonQuery();
                            }

                sql = "SELECT COUNT(*) FROM Settings WHERE Name = 'XmlFlag';";
                            data.oSQLitecommand.CommandText = sql;
                            object count = data.oSQLitecommand.ExecuteScalar();
                            // Example: logging checked, XML unchecked, PDF checked gives 1, 0, 1.
                            // With an existing XmlFlag row the UPDATE sets Value='1',
                            // XmlElement='0', PdfElement=1. With no such row the INSERT adds
                            // ('XmlFlag','1','0','1'). Only 0 or 1 are joined into the SQL text.
                            int reportFlag = (chkWriteLog.Checked ? 1 : 0);
              int xmlFlag = (chkXml.Checked? 1 : 0);
              int pdfFlag = (chkPdf.Checked? 1 : 0);
                            if (count != null)
                            {
                                // COUNT(*) comes back as a number. Above zero chooses the update,
                                // and zero chooses the insert.
                                if (Convert.ToInt32(count) > 0)
                  sql = "UPDATE Settings SET Value='" + reportFlag + "', XmlElement='" + xmlFlag + "', PdfElement=" + pdfFlag;
                                else
                  sql = "INSERT INTO Settings(Name, Value, XmlElement, PdfElement) VALUES('XmlFlag','" + reportFlag + "','" + xmlFlag + "','" + pdfFlag + "');";
                            }
                            data.oSQLitecommand.CommandText = sql;
                            data.oSQLitecommand.ExecuteNonQuery();
                        }

            // Unlike Settings, smsSettings is created inside the transaction, so a rollback also
            // undoes its creation.
            if (!data.IsTableExists("smsSettings"))
                        {
                sql = "CREATE TABLE smsSettings (id INTEGER PRIMARY KEY AUTOINCREMENT, smsFlag BOOL DEFAULT 0);";
                            data.oSQLitecommand.CommandText = sql;
                            data.oSQLitecommand.ExecuteNonQuery();
                        }
            if (data.IsTableExists("smsSettings"))
                        {
                // The row with id 1 decides between update and insert. The first insert into a new
                // AUTOINCREMENT table receives id 1, so later saves take the update path.
                sql = "SELECT COUNT(*) FROM smsSettings WHERE id = 1;";
                            data.oSQLitecommand.CommandText = sql;
                            object count = data.oSQLitecommand.ExecuteScalar();
                int smsFlag = (chkSms.Checked ? 1 : 0);
                            if (count != null)
                            {
                                if (Convert.ToInt32(count) > 0)
                    sql = "UPDATE smsSettings SET smsFlag=" + smsFlag;
                                else
                    sql = "INSERT INTO smsSettings (smsFlag) VALUES(" + smsFlag + ");";
                            }
                            data.oSQLitecommand.CommandText = sql;
                            data.oSQLitecommand.ExecuteNonQuery();
                        }

                        if (inTransaction)
                        {
                            // saved becomes true only after Commit returns. The flag is then
                            // cleared so the catch does not try to roll back a committed
                            // transaction.
                            data.oSQLiteTransaction.Commit();
                            saved = true;
                        }
                        inTransaction = false;
                    }
                }
                catch (Exception err)
                {
          oLogger.WriteLog("ajm6r0Q9XASP2PsZL", err.Message);
                    if (inTransaction)
                    {
                        data.oSQLiteTransaction.Rollback();
                    }
                }
                finally
                {
                    // The connection is closed and data disposed only when the connection is still
                    // open. The result is returned after this cleanup.
                    if (data.oSQLiteConnection != null)
                    {
                        if (data.oSQLiteConnection.State == System.Data.ConnectionState.Open)
                        {
                            data.oSQLiteConnection.Close();
                            data.Dispose();
                            data = null;
                        }
                    }
                }
                return saved;
            }

        /// <summary>
        /// Sets btnSaveSchedule.Enabled to b and invalidates the button so it repaints in its new
        /// state. Any error is logged.
        /// </summary>
        private void SetScheduleButtonEnabled(bool b)
        {
            try
            {
        if (b)
        {
                    btnSaveSchedule.Enabled = true;
                }
                else
                {
                    btnSaveSchedule.Enabled = false;
                }

                btnSaveSchedule.Invalidate();
            }
            catch (Exception err)
            {
        oLogger.WriteLog("Th9jugmr7GcRcjcTq0WTP", err.Message);
            }
        }

        /// <summary>
        /// Default scheduling clears every day checkbox and checks only chkSaturday, then disables
        /// the three scheduling controls.
        /// </summary>
        private void rbDefaultScheduling_Click(object b, EventArgs c)
        {
            try
            {
                if (rbDefaultSchedule.Checked)
                {
          grpDays.Enabled = dtpScheduleTime.Enabled = dtpScheduleDate.Enabled = false;
                    chkThursday.Checked = chkFriday.Checked = chkSaturday.Checked = chkSunday.Checked = chkWednesday.Checked = chkTuesday.Checked = chkMonday.Checked = false;
          chkSaturday.Checked = true;
                    // Copies the current time without its fraction of a second, so 14:05:30.750
                    // becomes 14:05:30.000.
                    dtpScheduleTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
                }

        // These two radio buttons and the save-schedule button are enabled whether or not
        // rbDefaultSchedule is checked.
        rbRandom.Enabled = true;
        rbNoOption.Enabled = true;
        SetScheduleButtonEnabled(true);
      }
      catch (Exception err)
      {
        oLogger.WriteLog("udJOmmD5E2RavKVJAxchib", err.Message);
      }
    }
    /// <summary>
    /// Custom scheduling enables the time and dtpScheduleDate controls and clears every day checkbox,
    /// leaving the choice of days to the user.
    /// </summary>
    private void rbOtherScheduling_Click(object b, EventArgs c)
    {
      try
      {
        SetScheduleButtonEnabled(true);
        // Only the Once option changes the day and time controls. For any other choice, only the
        // options and the save button are enabled.
        if (rbOnce.Checked)
        {
                    grpDays.Enabled = false;
                    dtpScheduleDate.Enabled = dtpScheduleTime.Enabled = true;
                    chkSunday.Checked = chkSaturday.Checked = chkFriday.Checked = chkThursday.Checked = chkWednesday.Checked = chkTuesday.Checked = chkMonday.Checked = false;
                    // A one-time schedule starts five minutes from now, so 10:00 becomes 10:05,
                    // which is still in the future when the user saves.
                    dtpScheduleTime.Value = DateTime.Now.AddMinutes(5);
                }

        rbRandom.Enabled = true;
        rbNoOption.Enabled = true;
        SetScheduleButtonEnabled(true);
      }
      catch (Exception err)
      {
        oLogger.WriteLog("tlIQ7pIeGsGSo6cwvkQjvO", err.Message);
      }
    }
  }
}
