/*
 * Shows a borderless, always-on-top popup in the lower-right corner of the primary screen. The
 * user can scan now, postpone the scan by a chosen number of minutes, or cancel it. The
 * constructor binds a localized list of choices whose IDs match Custom_ScanType, then starts a
 * one-minute timer that closes the form as if "now" were chosen. On OK, a postponement registers a
 * one-time Task Scheduler task that relaunches this executable and then ends the process.
 * Cancelling deletes that task and ends the process. A "now" choice, or a postponement whose
 * scheduling fails, returns OK with Delay at zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElreTia;
using Microsoft.Win32.TaskScheduler;
using Microsoft.Win32;
using CalsaDex.lang;

namespace CalsaDex
{
    public class frmPopup : Form
    {
        /// <summary>
        /// Values must match the ID values given to the combo entries in AddScanItemsToCombo,
        /// because CmdOK_Click casts the selected item's ID straight to this enum.
        /// </summary>
        public enum Custom_ScanType
        {
            Start_Scan_Now = 1,
            After_1_Min = 2,
            After_5_Min = 3,
            After_15_Min = 4,
            After_30_Min = 5,
            After_45_Min = 6,
            After_60_Min = 7,
            Do_not_Start_Scan = 8
        }

        //***************************************************************************    
        //***************************************************************************    
        private System.Windows.Forms.Timer tmrMaximize = new System.Windows.Forms.Timer();
        /// <summary>
        /// Minutes to postpone the scan, where 0 means scan now; the timer tick and any scheduling
        /// failure set it back to 0.
        /// </summary>
        private int _scanDelay = 0;
        private cLogger _logger = new ElreTia.cLogger();
        private System.ComponentModel.IContainer components = null;
        //*********    
        private System.Windows.Forms.cMultiResButton cMultiResButton4;
        private cComboBox cmbCustomScanTime;
        private cLabel lbl_automaticScan;
        private cLabel cLabel4;
        private CustomPanel customPanel1;
        private cLabel lblVer;
        //*********    

        public frmPopup()
        {
            // Must run first, because every later call in the constructor touches controls created
            // here.
            InitializeComponent();
            setFonts();
            AddScanItemsToCombo();
            lblVer.Text = cGlobal.GetProductName();
            this.Text = cGlobal.GetProductName();
            FillLoggingDetails();
            setLocalizationText();
            // Selects the first bound entry (ID 1, scan now), so the OK button has a selection to
            // read by default.
            cmbCustomScanTime.SelectedIndex = 0;

            //***********  
            Rectangle MyScreenR = Screen.PrimaryScreen.WorkingArea;
            // Places the form flush against the bottom-right of the primary working area; e.g. a
            // 1920x1040 working area at (0,0) and a 400x300 form give Top 739 and Left 1519.
            this.Top = (MyScreenR.Height - this.Height) + MyScreenR.Top - 1;
            this.Left = (MyScreenR.Width - this.Width) + MyScreenR.Left - 1;

            //*********    
            TopMost = true;
            var helper = new cUtility(this);

            Form frmDesigner = this;
            //*********                 
            tmrMaximize.Interval = 60000;
            tmrMaximize.Tick += tmrPopup_Tick;
            tmrMaximize.Start();
            //*********    
        }

        //************************************************************************
        private void AddScanItemsToCombo()
        {
            try
            {
                // Removes the entries InitializeComponent added, so the bound list below is the
                // only content.
                cmbCustomScanTime.Items.Clear();
                List<cls_PopupScanType> lstType = new List<cls_PopupScanType>();

                //**********
                var lstPopupScan = new List<cls_PopupScanType>
                {
                    new cls_PopupScanType
                    {
                        // IDs 1 to 8 follow Custom_ScanType; changing an ID changes which case
                        // CmdOK_Click takes for that entry, regardless of its position in the
                        // list.
                        Name = cResourceManager.LoadString("call_now"),
                        ID = 1
                    },
                    new cls_PopupScanType
                    {
                        Name = cResourceManager.LoadString("one_min"),
                        ID = 2
                    },
                    new cls_PopupScanType
                    {
                        Name = cResourceManager.LoadString("five_min"),
                        ID = 3
                    },
                    new cls_PopupScanType
                    {
                        Name = cResourceManager.LoadString("fifteen_min"),
                        ID = 4
                    },
                    new cls_PopupScanType
                    {
                        Name = cResourceManager.LoadString("thirty_min"),
                        ID = 5
                    },
                    new cls_PopupScanType
                    {
                        Name = cResourceManager.LoadString("fortyfive_min"),
                        ID = 6
                    },
                    new cls_PopupScanType
                    {
                        Name = cResourceManager.LoadString("one_hr"),
                        ID = 7
                    },
                    new cls_PopupScanType
                    {
                        Name = cResourceManager.LoadString("no_scan"),
                        ID = 8
                    }
                };
                //*************
                lstType = lstPopupScan;
                //***********
                cmbCustomScanTime.DataSource = lstType;
                // These strings must match the property names of cls_PopupScanType, because
                // binding looks them up by name at runtime.
                cmbCustomScanTime.DisplayMember = "Name";
                cmbCustomScanTime.ValueMember = "ID";
            }
            catch (System.Exception Ex)
            {
                _logger.WriteLog("AddScanItemsToCombo", Ex.Message);
            }
        }

        //************************************************************************    
        private void setLocalizationText()
        {
            try
            {
                lbl_automaticScan.Text = cResourceManager.LoadString("call_home");
                cLabel4.Text = cResourceManager.LoadString("custom_time");
                cMultiResButton4.Text = cResourceManager.LoadString("ok");
            }
            catch (System.Exception Ex)
            {
                _logger.WriteLog("setLocalizationText", Ex.Message);
            }
        }

        //*********************************************    
        //*********************************************    
        public void setFonts()
        {
            // An exception stops the remaining font assignments and is only logged, so the
            // constructor carries on.
            try
            {
                lbl_automaticScan.Font = cGlobal.AppFontBigBold;
                cLabel4.Font = cGlobal.AppFontBigRegular;
                cmbCustomScanTime.Font = cGlobal.AppFontBigRegular;
                cGlobal.SetButtonFont(cMultiResButton4, cGlobal.AppFontBoldBig);
                lblVer.Font = cGlobal.AppFontUKTitleSmallBold;
            }
            catch (System.Exception Ex)
            {
                _logger.WriteLog("setFonts", Ex.Message);
            }
        }

        //*********************************************    
        private void tmrPopup_Tick(object sender, EventArgs e)
        {
            // Stopping first keeps the tick from firing again; setting DialogResult ends a
            // ShowDialog call with OK and Delay 0, the same as choosing scan now.
            tmrMaximize.Stop();
            _scanDelay = 0;
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        //*********************************************    
        public void FillLoggingDetails()
        {
            //*********    
            _logger.Logging = cGlobal.Logging;
            _logger.Area = cResourceManager.LoadString("scanRequest");
            _logger.ClassName = "frmPopup";
            //*********    
        }

        //*********************************************    
        public int Delay
        {
            get
            {
                return _scanDelay;
            }
        }

        //*********************************************    
        private void CmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Hiding first keeps the popup off screen while the scheduler is contacted.
                this.Hide();
                // Items holds cls_PopupScanType objects because DataSource was set to that list in
                // AddScanItemsToCombo.
                var item = ((cls_PopupScanType)cmbCustomScanTime.Items[cmbCustomScanTime.SelectedIndex]);
                Custom_ScanType scanType = (Custom_ScanType)item.ID;

                // Maps the choice to minutes, e.g. After_15_Min (ID 4) gives 15; the cancel choice
                // returns Abort and leaves _scanDelay as it was.
                switch (scanType)
                {
                    case Custom_ScanType.Start_Scan_Now:
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                        _scanDelay = 0;
                        break;

                    case Custom_ScanType.After_1_Min:
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                        _scanDelay = 1;
                        break;

                    case Custom_ScanType.After_5_Min:
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                        _scanDelay = 5;
                        break;

                    case Custom_ScanType.After_15_Min:
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                        _scanDelay = 15;
                        break;

                    case Custom_ScanType.After_30_Min:
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                        _scanDelay = 30;
                        break;

                    case Custom_ScanType.After_45_Min:
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                        _scanDelay = 45;
                        break;

                    case Custom_ScanType.After_60_Min:
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                        _scanDelay = 60;
                        break;

                    case Custom_ScanType.Do_not_Start_Scan:
                        DialogResult = System.Windows.Forms.DialogResult.Abort;
                        break;
                    default:
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                        _scanDelay = 0;
                        break;
                }

                // StartTaskScheduler resets _scanDelay to 0 on failure, so the exit check below is
                // skipped and the dialog returns OK as a scan-now answer.
                if (_scanDelay > 0) StartTaskScheduler();

                // Cancelling removes a one-time task that an earlier postponement may have
                // registered under the same name.
                if (DialogResult == System.Windows.Forms.DialogResult.Abort)
                {
                    // Delete Scheduler now
                    try
                    {
                        cTaskScheduler objTaskScheduler = new cTaskScheduler();
                        string TaskName = cGlobal.GetSchedulerName() + ".job";
                        objTaskScheduler.DeleteSchedule(TaskName);
                        objTaskScheduler = null;
                    }
                    catch (System.Exception Ex)
                    {
                        // Logged on its own, so a failed deletion does not stop the process exit
                        // below.
                        _logger.WriteLog("Delete TaskScheduler", Ex.Message);
                    }
                }
                //********
                if (_scanDelay > 0 || DialogResult == System.Windows.Forms.DialogResult.Abort)
                {
                    Application.Exit();
                    Environment.Exit(0);
                }
            }
            catch (System.Exception Ex)
            {
                _logger.WriteLog("cmdOK_Click", Ex.Message);
            }
        }

        //*********************************************    
        private void StartTaskScheduler()
        {
            // Get the service on the local machine
            TaskService ts = new TaskService();
            //*************   
            string strTaskName = string.Empty;
            //*************       
            try
            {
                //*************    
                strTaskName = cGlobal.GetSchedulerName() + ".job";
                //***********************
                DateTime newDate = DateTime.Now;
                // E.g. at 10:00 with a 15-minute delay the trigger time is 10:15 local time.
                DateTime timePicker = newDate.AddMinutes(_scanDelay);

                // Create a new task definition and assign properties
                TaskDefinition td = ts.NewTask();
                td.RegistrationInfo.Description = strTaskName;
                // InteractiveToken runs the task in the logged-on user's session, so the
                // relaunched executable can show its windows.
                td.Principal.LogonType = TaskLogonType.InteractiveToken;

                //****
                if (Environment.OSVersion.Version.Major > 5)
                {
                    td.Principal.RunLevel = TaskRunLevel.Highest;
                }

                cTaskScheduler objTaskScheduler = new cTaskScheduler();

                // Assigned as a static, so the value is shared by every cTaskScheduler instance,
                // not only objTaskScheduler.
                cTaskScheduler.timePicker = timePicker;
                var t = new cTaskScheduler.TriggerSettings();
                t.OneTimeOnly.Active = true;
                t.OneTimeOnly.Date = timePicker;
                t.b_Daily = false;
                t.b_Weekly = false;
                t.b_Once = true;
                t.b_NoTask = false;

                //******************   
                bool bRtn = objTaskScheduler.CreateSchedule(ref t, ref td);

                if (bRtn)
                {
                    var path = System.Windows.Forms.Application.ExecutablePath;
                    var CommandLineArguments = "-c";
                    // Index 0 is the executable path, so index 1 is the first real argument; when
                    // present it replaces the default -c for the relaunch.
                    var clArgs = Environment.GetCommandLineArgs();
                    if (clArgs != null && clArgs.Length > 1)
                    {
                        CommandLineArguments = clArgs[1];
                    }

                    td.Actions.Add(new ExecAction(path, CommandLineArguments, null));

                    //Register the task in the root folder
                    ts.RootFolder.RegisterTaskDefinition(strTaskName, td);
                }
                else
                {
                    // Zeroing the delay here keeps CmdOK_Click from exiting the process.
                    _scanDelay = 0;
                }
            }
            catch (Exception ex)
            {
                _logger.WriteLog("startTaskSche", ex.Message);
                _scanDelay = 0;
            }
            finally
            {
                // Runs on success, failure and exception alike, so the TaskService connection is
                // always released.
                ts.Dispose();
                ts = null;
            }
        }
        //*********************************************    
        //***************************************************************************    
        //***************************************************************************    
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released on an explicit dispose; the base class handles
            // the window itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout; texts, fonts and combo contents set here are later replaced
        /// by the constructor's calls to setFonts, AddScanItemsToCombo and setLocalizationText.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPopup));
            this.lblVer = new System.Windows.Forms.cLabel();
            this.customPanel1 = new CustomPanel();
            this.cLabel4 = new System.Windows.Forms.cLabel();
            this.cmbCustomScanTime = new System.Windows.Forms.cComboBox();
            this.cMultiResButton4 = new System.Windows.Forms.cMultiResButton();
            this.lbl_automaticScan = new System.Windows.Forms.cLabel();
            this.customPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cMultiResButton4)).BeginInit();
            this.SuspendLayout();
            // 
            // lblVer
            // 
            this.lblVer.AlternateFont = null;
            resources.ApplyResources(this.lblVer, "lblVer");
            this.lblVer.BackColor = System.Drawing.Color.Transparent;
            this.lblVer.ForeColor = System.Drawing.Color.White;
            this.lblVer.MainFont = null;
            this.lblVer.Name = "lblVer";
            // 
            // customPanel1
            // 
            this.customPanel1.BackColor = System.Drawing.Color.Transparent;
            this.customPanel1.BackColor2 = System.Drawing.Color.Transparent;
            this.customPanel1.Controls.Add(this.cLabel4);
            this.customPanel1.Controls.Add(this.cmbCustomScanTime);
            this.customPanel1.Controls.Add(this.cMultiResButton4);
            resources.ApplyResources(this.customPanel1, "customPanel1");
            this.customPanel1.Name = "customPanel1";
            // 
            // cLabel4
            // 
            this.cLabel4.AlternateFont = null;
            this.cLabel4.AutoEllipsis = true;
            resources.ApplyResources(this.cLabel4, "cLabel4");
            this.cLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(28)))), ((int)(((byte)(32)))));
            this.cLabel4.MainFont = null;
            this.cLabel4.Name = "cLabel4";
            this.cLabel4.UseCompatibleTextRendering = true;
            // 
            // cmbCustomScanTime
            // 
            this.cmbCustomScanTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbCustomScanTime, "cmbCustomScanTime");
            this.cmbCustomScanTime.ForeColor = System.Drawing.Color.Black;
            this.cmbCustomScanTime.FormattingEnabled = true;
            this.cmbCustomScanTime.Items.AddRange(new object[] {
            resources.GetString("cmbCustomScanTime.Items"),
            resources.GetString("cmbCustomScanTime.Items1"),
            resources.GetString("cmbCustomScanTime.Items2"),
            resources.GetString("cmbCustomScanTime.Items3"),
            resources.GetString("cmbCustomScanTime.Items4"),
            resources.GetString("cmbCustomScanTime.Items5"),
            resources.GetString("cmbCustomScanTime.Items6")});
            this.cmbCustomScanTime.Name = "cmbCustomScanTime";
            // 
            // cMultiResButton4
            // 
            this.cMultiResButton4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cMultiResButton4.DecreaseFontSizeAccordingToContent = true;
            this.cMultiResButton4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cMultiResButton4.DisabledFont = null;
            this.cMultiResButton4.DisabledForeColor = System.Drawing.Color.Empty;
            this.cMultiResButton4.DisabledIcon = null;
            this.cMultiResButton4.DownFont = new System.Drawing.Font("Microsoft Sans Serif", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.cMultiResButton4.DownForeColor = System.Drawing.Color.White;
            this.cMultiResButton4.DownIcon = null;
            this.cMultiResButton4.DownShiftToBottom = 0;
            this.cMultiResButton4.DownShiftToRight = 0;
            resources.ApplyResources(this.cMultiResButton4, "cMultiResButton4");
            this.cMultiResButton4.ForeColor = System.Drawing.Color.White;
            this.cMultiResButton4.HoverFont = new System.Drawing.Font("Microsoft Sans Serif", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.cMultiResButton4.HoverForeColor = System.Drawing.Color.White;
            this.cMultiResButton4.HoverIcon = null;
            this.cMultiResButton4.IconLeft = 0F;
            this.cMultiResButton4.IconTop = 0F;
            this.cMultiResButton4.ImageContainsDisableImage = false;
            this.cMultiResButton4.LeftImage = CalsaDex.Properties.Resources.button_main_left;
            this.cMultiResButton4.MiddleImage = CalsaDex.Properties.Resources.button_main_middle;
            this.cMultiResButton4.MinimumFontSize = 7F;
            this.cMultiResButton4.Name = "cMultiResButton4";
            this.cMultiResButton4.NormalFont = new System.Drawing.Font("Microsoft Sans Serif", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.cMultiResButton4.NormalForeColor = System.Drawing.Color.White;
            this.cMultiResButton4.NormalIcon = null;
            this.cMultiResButton4.RightImage = CalsaDex.Properties.Resources.button_main_right;
            this.cMultiResButton4.TabStop = false;
            this.cMultiResButton4.TextLeft = 0F;
            this.cMultiResButton4.TextTop = 0F;
            this.cMultiResButton4.ThreePartImage = true;
            this.cMultiResButton4.UseIconLeft = false;
            this.cMultiResButton4.UseIconTop = false;
            this.cMultiResButton4.UseTextLeft = false;
            this.cMultiResButton4.UseTextTop = false;
            this.cMultiResButton4.Click += new System.EventHandler(this.CmdOK_Click);
            // 
            // lbl_automaticScan
            // 
            this.lbl_automaticScan.AlternateFont = null;
            resources.ApplyResources(this.lbl_automaticScan, "lbl_automaticScan");
            this.lbl_automaticScan.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(113)))), ((int)(((byte)(113)))));
            this.lbl_automaticScan.MainFont = null;
            this.lbl_automaticScan.Name = "lbl_automaticScan";
            this.lbl_automaticScan.UseCompatibleTextRendering = true;
            // 
            // frmPopup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = CalsaDex.Properties.Resources.Popup_ASO;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lbl_automaticScan);
            this.Controls.Add(this.lblVer);
            this.Controls.Add(this.customPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmPopup";
            this.ShowInTaskbar = false;
            this.customPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cMultiResButton4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Bound by name through DisplayMember "Name" and ValueMember "ID", so renaming either property
    /// breaks the combo's display and value lookup without a compile error.
    /// </summary>
    public class cls_PopupScanType
    {
        public string Name { get; set; }
        public int ID { get; set; }
    }

}
