/*
 * Builds and registers a Windows scheduled task from the settings control's schedule options, and
 * saves those options to a SQLite SCHEDULE table. ucSettings_Save checks the licence and the Task
 * Scheduler service and may start it through StartService. It then fills a
 * cTaskScheduler.TriggerSettings from the radio buttons and day check boxes, has cTaskScheduler
 * build the triggers, adds an action that runs this executable, and registers the task.
 * saveTriggerSettings and checkPickerTime read the same controls, and the bScheduleExists field
 * ties successive saves together. The file also has helpers that decrypt DataTable columns and
 * turn an XML file into encrypted XSL output.
 */
using System;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Data;
using Microsoft.Win32;
using ElreTia;
using CalsaDex.UserControls;
using System.Data.SQLite;
using System.ServiceProcess;
using Microsoft.Win32.TaskScheduler;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using Xceed.Compression;
using Xceed.Zip;
using System.Security.Permissions;
namespace CalsaDex.UserControls
{
    public partial class ucSettings : UserControl
    {
        #region Methods

        private void getConfigData()
        {
            
            try
            {
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("getConfigData()", ex.Message);
            }
        }
        /// <summary>
        /// Decrypts every row in place from column index 3 onward and leaves the first three
        /// columns as they are, so a row [id, a, b, x, y] has only x and y replaced. Each value is
        /// turned into a string before DecryptString. Any exception stops the loop and is logged,
        /// and rows already handled stay decrypted.
        /// </summary>
        private void decryptTable(DataTable dt, cDecrypt de)
        {
            try
            {
                foreach (DataRow row in dt.Rows)
                {
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        if (row[i] != null)
                        {
                            if (i >= 3)
                            {
                                string strTemp = System.Convert.ToString(row[i]);
                                strTemp = de.DecryptString(strTemp);
                                row[i] = strTemp;
                                
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("decryptTable()", ex.Message);
            }
        }

        /// <summary>
        /// Works like decryptTable but starts at column index 2, so only the first two columns are
        /// kept unchanged.
        /// </summary>
        private void decryptTable_NetworkPrinters(DataTable dt, cDecrypt de)
        {
            try
            {
                foreach (DataRow row in dt.Rows)
                {
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        if (row[i] != null)
                        {
                            if (i >= 2)
                            {
                                string strTemp = System.Convert.ToString(row[i]);
                                strTemp = de.DecryptString(strTemp);
                                row[i] = strTemp;

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("decryptTable_NetworkPrinters()", ex.Message);
            }
        }
        /// <summary>
        /// Applies the XSL and encrypts the xsl'd output - should the XSLT not be applied, do not encrypt enclosed content.
        /// </summary>
        private bool ApplyXslAndEncrypt(string dataFile, string xslFile, string password)
        {
            bool transformOk = false;
            string dataFilePath;
            string xslPath;
            string temp;
            try
            {
                // The source XML is the xslFile name inside dataFile's folder. The stylesheet is
                // always report.xsl in the startup folder. The temp output takes xslFile's base
                // name with .tmp, so dataFile C:\out\a.dat and xslFile b.xml give source
                // C:\out\b.xml and temp C:\out\b.tmp.
                dataFilePath = Path.Combine(Path.GetDirectoryName(dataFile),xslFile);
                xslPath = Path.Combine(Application.StartupPath, "report.xsl");
                temp = Path.Combine(Path.GetDirectoryName(dataFile), Path.GetFileNameWithoutExtension(xslFile) + ".tmp");
                // When the source XML is missing, nothing is touched and false is returned.
                if (File.Exists(dataFilePath) == true)
                {
                    // The shredder is limited to the single file at FilePath, with no folders or
                    // subfolders. dataFile is shredded first so the encrypted output can be
                    // written to that name.
                    cShredder s = new cShredder();
                    s.DeleteDirectory = false;
                    s.DeleteFolders = false;
                    s.ProcessSubDirectories = false;
                    s.CloseInstance = true;
                    s.FilePath = dataFile;
                    s.startShredder(cShredExcludeBox.bDeletePdf, null);

                    // The transform writes UTF-16 text to the temp file. The writer is closed
                    // before encryption starts, so the temp file is complete when Encrypt reads
                    // it.
                    XslTransform xsl = new XslTransform();
                    xsl.Load(xslPath);
                    XPathDocument doc = new XPathDocument(dataFilePath);
                    XmlTextWriter writer = new XmlTextWriter(temp,System.Text.Encoding.Unicode);
                    xsl.Transform(doc, null, writer, new XmlUrlResolver());
                    writer.Close();
                    writer = null;
                    doc = null;
                    xsl = null;

                    // The Xceed encryption type reads the temp file and writes the
                    // password-protected result to dataFile.
                    using (cEncryptionType e = new cEncryptionType())
                    {

                        e.EncryptionType = eEncryptionType.enumXceed;
                        e.SourceFileName = temp;
                        e.EncryptFileName = dataFile;
                        e.Password = password;
                        if (e.Encrypt() == true)
                        {
                            // The source XML and the temp file are shredded only after encryption
                            // succeeds. The returned value comes from the second shred, the one on
                            // the temp file. If Encrypt returns false, the result stays false and
                            // the temp file is left in place.
                            s.FilePath = dataFilePath;
                            transformOk = s.startShredder(cShredExcludeBox.bDeletePdf, null);

                            s.FilePath = temp;
                            transformOk = s.startShredder(cShredExcludeBox.bDeletePdf, null);
                        }
                    }

                    
                }
            }
            catch (Exception ex)
            {
                // Any failure in the path setup, the transform or the encryption is logged here,
                // and the method returns whatever transformOk held at that point.
                oLogger.WriteLog("ApplyXslAndEncrypt()", ex.Message);
            }
            return transformOk;
        }

        /// <summary>
        /// Starts a Windows service, re-enabling it first if its registry Start value is 4
        /// (disabled). Returns true only when the service reaches Running within the timeout. Any
        /// exception is swallowed and gives false, including an unknown service, a denied registry
        /// or service access, and a System.ServiceProcess.TimeoutException from WaitForStatus.
        /// </summary>
        public bool StartService(string serviceName, int timeoutMilliseconds)
        {
            bool result = false;
            RegistryKey regKey = null;
            try
            {
               
                // if the service is disabled, enable it first...
                regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\" + serviceName, true);
                if (regKey != null)
                {
                    // The sc config call is made only for a disabled service whose name holds no
                    // double quote, so the name cannot end the quoted argument early.
                    if (Convert.ToInt32(regKey.GetValue("Start")) == 4 && serviceName.IndexOf('"') < 0)
                    {
                        // Enable: 3
                        // Disable: 4
                        oUtility.ExecuteProcess(System.Environment.CommandLine, "sc config \"" + serviceName + "\" start= demand", false, true, true);
                    }
                    // The key is closed only when it was opened. A missing key skips the enable
                    // step and goes straight to the start attempt.
                    regKey.Close();
                }

                // start it...
                ServiceController service = new ServiceController(serviceName);
                TimeSpan timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);
                service.Start();
                // WaitForStatus blocks for up to the timeout. With the 500 ms used by
                // ucSettings_Save, a slow-starting service makes this method return false.
                service.WaitForStatus(ServiceControllerStatus.Running, timeout);
                result = true;
            }
            catch (Exception)
            {
            }
            return result;
        }

        #endregion

        #region Events
        /// <summary>
        /// Order matters here: licence check, then scheduler service check, then task building,
        /// then registration, then the saved settings. Each early return leaves the schedule
        /// unchanged. A return inside the inner try still runs its finally, which disposes the
        /// TaskService.
        /// </summary>
        private void ucSettings_Save(object sender, EventArgs e)
        {
            DialogResult dialogResult;
            TaskService ts = null;
            string TaskDesc = string.Empty;
            int iDayCount = 0;
            DateTime timePicker;
            TaskDefinition td;

            try
            {
                // Unregistered copies never reach scheduling. Answering Yes navigates away and
                // answering No disables the save button, and both paths return.
                if (cGlobal.cRegDetails.IsRegistered == false)
                {
                    dialogResult = cMessageBox.Show(lang.cResourceManager.LoadString("cms_pro_version"), cGlobal.GetProductName(), cMessageBox.CMButtons.YesNo, cMessageBox.CMIcon.Information);

                    if (dialogResult == DialogResult.Yes)
                    {
                        cGlobal.MainForm.NavigationItemChanged(null, null);
                        return;
                    }
                    else
                    {
                        btnSaveSchedule.Enabled = false;
                        return;
                    }
                }
                else
                {
                    SetScheduleButtonEnabled(false);
                }

                

                // check taks scheduler service...
                if (cTaskScheduler.GetSchedulerServiceStatus() != ServiceControllerStatus.Running)
                {
                    // The user may start the stopped scheduler service. Declining, or a failed
                    // start within 500 ms, ends the save.
                    if (cMessageBox.Show(lang.cResourceManager.LoadString("cms_startScheduler"), cGlobal.GetProductName(), cMessageBox.CMButtons.YesNo, cMessageBox.CMIcon.Information) == DialogResult.Yes)
                    {
                        if (StartService(cGlobal.GetSchedulerServiceExe(), 500) == false)
                        {
                            cMessageBox.Show(lang.cResourceManager.LoadString("cms_startSchedulerError"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Error);
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }

                // new instance of the scheduler...
                ts = new Microsoft.Win32.TaskScheduler.TaskService();

                TaskDesc = "";
                iDayCount = 0;
                

                // This inner try exists so the finally below disposes the TaskService created just
                // above on every path. The date part of dtpScheduleDate and the time part of
                // dtpScheduleTime are merged into one timePicker value.
                try
                {
                    // ---------------------------------
                    // get schedule description...
                    TaskDesc = cGlobal.GetSchedulerName();

                    // combine date/time...
                    timePicker = new DateTime(dtpScheduleDate.Value.Year, dtpScheduleDate.Value.Month, dtpScheduleDate.Value.Day, dtpScheduleTime.Value.Hour, dtpScheduleTime.Value.Minute, dtpScheduleTime.Value.Second);

                    // new task...
                    td = ts.NewTask();
                    
                    // The task records the current user as author and uses the scheduler name as
                    // its description, the same name it is registered and deleted under.
                    // InteractiveToken runs it in the logged-on user's session.
                    td.RegistrationInfo.Author = Environment.UserName;
                    td.RegistrationInfo.Description = TaskDesc;
                    td.Principal.LogonType = TaskLogonType.InteractiveToken;
                    // The highest run level is requested only when the OS major version is above
                    // 5.
                    if (Environment.OSVersion.Version.Major > 5)
                    {
                        td.Principal.RunLevel = TaskRunLevel.Highest;
                    }
                    
                    // ---------------------------------
                    // save trigger settings...
                    cTaskScheduler cts = new cTaskScheduler();
                    // The merged time goes into a static field on cTaskScheduler, set before
                    // CreateSchedule is called further down.
                    cTaskScheduler.timePicker = timePicker;

                    cTaskScheduler.TriggerSettings s;

                    s = new cTaskScheduler.TriggerSettings();
                    
                    
                    // DaysOfWeek runs from Monday at index 0 to Sunday at index 6. iDayCount is a
                    // bitmask with Sunday=1, Monday=2, Tuesday=4 and so on up to Saturday=64. For
                    // example, Monday, Wednesday and Sunday give 2+8+1 = 11.
                    if (rbWeekly.Checked == true)
                    {
                        s.Weekly.DaysOfWeek[0] = chkMonday.Checked;
                        s.Weekly.DaysOfWeek[1] = chkTuesday.Checked;
                        s.Weekly.DaysOfWeek[2] = chkWednesday.Checked;
                        s.Weekly.DaysOfWeek[3] = chkThursday.Checked;
                        s.Weekly.DaysOfWeek[4] = chkFriday.Checked;
                        s.Weekly.DaysOfWeek[5] = chkSaturday.Checked;
                        s.Weekly.DaysOfWeek[6] = chkSunday.Checked;

                        
                        if (chkMonday.Checked == true) iDayCount = iDayCount + 2;
                        if (chkTuesday.Checked == true) iDayCount = iDayCount + 4;
                        if (chkWednesday.Checked == true) iDayCount = iDayCount + 8;
                        if (chkThursday.Checked == true) iDayCount = iDayCount + 16;
                        if (chkFriday.Checked == true) iDayCount = iDayCount + 32;
                        if (chkSaturday.Checked == true) iDayCount = iDayCount + 64;
                        if (chkSunday.Checked == true) iDayCount = iDayCount + 1;
                        s.iWeekCount = iDayCount;


                        // The interval is parsed from the hour of the picked time, so 14:30 gives
                        // 14.
                        s.Daily.Interval = ushort.Parse(timePicker.Hour.ToString());
                    }
                    else
                    {
                        // The default schedule keeps only Saturday from the check boxes. The mask
                        // is 64 when Saturday is checked and 0 when it is not.
                        if (rbDefaultSchedule.Checked == true)
                        {
                            s.Weekly.DaysOfWeek[0] = false;
                            s.Weekly.DaysOfWeek[1] = false;
                            s.Weekly.DaysOfWeek[2] = false;
                            s.Weekly.DaysOfWeek[3] = false;
                            s.Weekly.DaysOfWeek[4] = false;
                            s.Weekly.DaysOfWeek[5] = chkSaturday.Checked;
                            s.Weekly.DaysOfWeek[6] = false;

                            if (chkSaturday.Checked == true) iDayCount = iDayCount + 64;
                            s.iWeekCount = iDayCount;

                            s.Daily.Interval = ushort.Parse(timePicker.Hour.ToString());
                        }
                    }

                    // The one-time date is filled only for the Once option. Other options leave
                    // OneTimeOnly at its initial value.
                    if (rbOnce.Checked == true)
                    {
                        s.OneTimeOnly.Active = rbOnce.Checked;
                        s.OneTimeOnly.Date = timePicker;
                    }

                    // The mode flags mirror the radio buttons, but the default schedule overrides
                    // them so that only b_Weekly is set.
                    s.b_Daily = rbDaily.Checked == true;
                    s.b_Weekly = rbWeekly.Checked == true;
                    s.b_Once = rbOnce.Checked == true;
                    s.b_NoTask = rbNoSchedule.Checked == true;

                    if (rbDefaultSchedule.Checked == true)
                    {
                        s.b_Daily = false;
                        s.b_Once = false;
                        s.b_NoTask = false;
                        s.b_Weekly = true;
                    }

                    // ---
                    bool bProceed = true;
                    bool bProceed1 = true;

                    // Choosing no schedule deletes the task named TaskDesc, marks that no schedule
                    // exists and saves the settings. With type 0, saveTriggerSettings writes no
                    // row.
                    if (rbNoSchedule.Checked == true)
                    {
                        // try delete any existing task...
                        bProceed = cts.DeleteSchedule(TaskDesc);

                        // no need for scheduler to run app...
                        bScheduleExists = false;
                        // bProceed1 is false here, so no creation step can run on this path.
                        bProceed1 = bScheduleExists;

                        // save trigger settings...
                        saveTriggerSettings(iDayCount, timePicker);

                        cMessageBox.Show(lang.cResourceManager.LoadString("cms_schedule_notask"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                    }
                    else
                    {
                        // checkPickerTime returns false only for the Once option with a time that
                        // is not in the future. Every other mode passes.
                        if (checkPickerTime(timePicker) == true)
                        {
                            // A weekly trigger with an empty mask has no day to fire on. This
                            // includes the default schedule with Saturday unchecked. The save is
                            // refused with a message.
                            if (iDayCount.Equals(0) && s.b_Weekly == true)
                            {
                                // invalid day selection...
                                cMessageBox.Show(lang.cResourceManager.LoadString("cms_schedule_checkdays"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                                return;
                            }
                            else
                            {
                                // When bScheduleExists is already true, the user is asked to confirm
                                // before the schedule is created again. Answering No leaves
                                // bProceed1 false and creates nothing.
                                if (bScheduleExists == true)
                                {
                                    dialogResult = cMessageBox.Show(lang.cResourceManager.LoadString("cms_schedule_create"), cGlobal.GetProductName(), cMessageBox.CMButtons.YesNo, cMessageBox.CMIcon.Question);
                                    bProceed1 = dialogResult.Equals(DialogResult.Yes);
                                }
                                if (bProceed1 == true)
                                {
                                    // CreateSchedule takes both the settings and the task
                                    // definition by ref, so triggers are added to td before the
                                    // action and registration below.
                                    bProceed = cts.CreateSchedule(ref s, ref td);
                                    if (bProceed == true)
                                    {
                                        // --------

                                        string sPath = Application.ExecutablePath;
                                        // The command line for the scheduled run is the idle-test
                                        // argument unless rbNoOption is checked, in which case it
                                        // is the secure-fields argument.
                                        string sArg = cGlobal.GetSchedulerCL_IdleTest();
                                        if (rbNoOption.Checked == true) sArg = cGlobal.GetSchedulerCL_SecureFields();

                                        td.Actions.Add(new Microsoft.Win32.TaskScheduler.ExecAction(sPath, sArg, null));

                                        // The task is registered in the root folder under the
                                        // scheduler name. Only after that succeeds do
                                        // bScheduleExists and the stored settings change.
                                        ts.RootFolder.RegisterTaskDefinition(TaskDesc, td);

                                        bScheduleExists = true;

                                        // save trigger settings...
                                        saveTriggerSettings(iDayCount, timePicker);

                                        // done...
                                        cMessageBox.Show(lang.cResourceManager.LoadString("cms_schedule_success"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                                    }
                                }
                            }

                        }
                        else
                        {
                            // A Once time that is not in the future is rejected with a message,
                            // and ScheduleLoad is skipped.
                            if (rbOnce.Checked == true)
                            {
                                cMessageBox.Show(lang.cResourceManager.LoadString("cms_schedule_backintime"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                                return;
                            }
                        }
                    }

                    // reset...
                    ScheduleLoad();
                }
                catch (Exception exc)
                {
                    // Failures inside task building or registration are logged under their own
                    // tag, apart from the outer handler.
                    oLogger.WriteLog("ucSettings_Save() -> new TaskDefinition", exc.Message);
                }
                finally
                {
                    // Runs after every path through the inner try, including the early returns.
                    ts.Dispose();
                    ts = null;
                }
            }
            catch (Exception ex)
            {
                // Catches failures before the TaskService exists, such as the licence check, the
                // message boxes or StartService.
                oLogger.WriteLog("ucSettgins_Save()", ex.Message);
            }
        }
        
        /// <summary>
        /// Stores the current schedule choice as a single row in the SCHEDULE table, creating the
        /// table first if needed. The old row is always deleted before an insert.
        /// </summary>
        private void saveTriggerSettings(int DayCount, DateTime TriggerTime)
        {
            cData c = new cData();
            try
            {
                    if (c.OpenDatabase() == true)
                {
                    // Type codes: 0 none, 1 once, 2 daily, 3 weekly. The value 4 remains when none
                    // of these is checked, as with the default schedule.
                    int iSchedule = 4;
                    if (rbNoSchedule.Checked == true) iSchedule = 0;
                    else if (rbOnce.Checked == true) iSchedule = 1;
                    else if (rbDaily.Checked == true) iSchedule = 2;
                    else if (rbWeekly.Checked == true) iSchedule = 3;


                    // Each day check box becomes 0 or 1 for its own column. The combined bitmask
                    // is saved separately from DayCount.
                    int cm = 0;
                    if (chkMonday.Checked == true) cm = 1;

                    int ct = 0;
                    if (chkTuesday.Checked == true) ct = 1;

                    int cw = 0;
                    if (chkWednesday.Checked == true) cw = 1;

                    int cth = 0;
                    if (chkThursday.Checked == true) cth = 1;

                    int cf = 0;
                    if (chkFriday.Checked == true) cf = 1;

                    int cs = 0;
                    if (chkSaturday.Checked == true) cs = 1;

                    int cu = 0;
                    if (chkSunday.Checked == true) cu = 1;

                    // The rbRandom choice is stored as 0 or 1 in the Active column.
                    int bb = 0;
                    if (rbRandom.Checked == true) bb = 1;


                    // The table is created only when IsTableExists reports it missing.
                    if (c.IsTableExists("SCHEDULE") == false)
                    {
                        string _q = "create table SCHEDULE ("
                        + "scheduleType			int,"
                        + "m					int,"
                        + "t					int,"
                        + "w					int,"
                        + "th					int,"
                        + "f					int,"
                        + "s					int,"
                        + "u					int,"
                        + "taskidInsert			int,"
                        + "timePick				text,"
                        + "Active				int);";

                        c.oSQLitecommand.CommandText = _q;             // creates a new table only if it does not exist...
                        c.oSQLitecommand.ExecuteNonQuery();
                    }

                    // Checked again so the delete and insert run only when the table is now
                    // present.
                    if (c.IsTableExists("SCHEDULE") == true)
                    {
                        // The earlier schedule row is cleared, so only the new one is kept.
                        string insertQuerySchedule = "DELETE FROM SCHEDULE;";
                        

                        c.oSQLitecommand.CommandText = insertQuerySchedule;
                        c.oSQLitecommand.ExecuteNonQuery();


                        // Type 0, meaning no task, writes no row, so the table is left empty.
                        if (iSchedule != 0)
                        {
                            // DayCount, the weekday bitmask, goes into taskidInsert. timePick is
                            // stored as text in cGlobal.dateDBFormat. The shared command's
                            // parameters are cleared first so none from an earlier use remain.
                            string q1_ = " INSERT INTO SCHEDULE ("
                            + "scheduleType," // 0
                            + "m,"	// 1
                            + "t,"			// 2
                            + "w,"			// 3
                            + "th,"			// 4
                            + "f,"			// 5
                            + "s,"			// 6
                            + "u,"			// 7
                            + "taskidInsert,"	// 8
                            + "timePick,"		// 9
                            + "Active)"		// 10

                            + "VALUES ("
                            + "@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10);";
                            c.oSQLitecommand.CommandText = q1_;
                            c.oSQLitecommand.Parameters.Clear();
                            c.oSQLitecommand.Parameters.AddWithValue("@p0", iSchedule);
                            c.oSQLitecommand.Parameters.AddWithValue("@p1", cm);
                            c.oSQLitecommand.Parameters.AddWithValue("@p2", ct);
                            c.oSQLitecommand.Parameters.AddWithValue("@p3", cw);
                            c.oSQLitecommand.Parameters.AddWithValue("@p4", cth);
                            c.oSQLitecommand.Parameters.AddWithValue("@p5", cf);
                            c.oSQLitecommand.Parameters.AddWithValue("@p6", cs);
                            c.oSQLitecommand.Parameters.AddWithValue("@p7", cu);
                            c.oSQLitecommand.Parameters.AddWithValue("@p8", DayCount);
                            c.oSQLitecommand.Parameters.AddWithValue("@p9", TriggerTime.ToString(cGlobal.dateDBFormat));
                            c.oSQLitecommand.Parameters.AddWithValue("@p10", bb);
                            c.oSQLitecommand.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("ucSettings_Save() - Trigger", ex.Message);
            }
            finally
            {
                // The connection is closed if open, and the cData object is disposed even when
                // OpenDatabase returned false or a query threw.
                if (c != null)
                {
                    if (c.oSQLiteConnection != null)
                    {
                        if (c.oSQLiteConnection.State == ConnectionState.Open)
                        {
                            c.oSQLiteConnection.Close();
                        }
                    }
                    c.Dispose();
                    c = null;
                }
            }
        }

        /// <summary>
        /// Returns false only for the Once option with a picked time that is not strictly later
        /// than now. Every other option gets true.
        /// </summary>
        private bool checkPickerTime(DateTime pickerTime1)
        {
            bool isValid = true;
            int result = -1;
            DateTime currentTime;
            
            DateTime date = System.DateTime.Now;
            // Both times go through a string in cGlobal.dateDBFormat and back, so they are
            // compared only at the precision that format keeps.
            currentTime = System.Convert.ToDateTime(date.ToString(cGlobal.dateDBFormat));
            pickerTime1 = System.Convert.ToDateTime(pickerTime1.ToString(cGlobal.dateDBFormat));

            // A result above 0 means the picked time is later than now. An equal time counts as
            // not valid.
            result = DateTime.Compare(pickerTime1, currentTime);
            isValid = (result > 0) ? true : false;

            // Times in the past are allowed for repeating schedules, because only Once depends on
            // the exact date.
            if (rbOnce.Checked.Equals(false))
                isValid = true;

            return isValid;
        }
        #endregion
    }
}
