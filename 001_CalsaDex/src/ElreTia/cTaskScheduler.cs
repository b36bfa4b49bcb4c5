/*
 * Builds and removes Windows Task Scheduler entries through the Microsoft.Win32.TaskScheduler
 * library and reports the state of the scheduler service. A caller fills a TriggerSettings object,
 * sets the shared static timePicker, and passes both along with a TaskDefinition to
 * CreateSchedule. CreateSchedule adds at most one daily, one-time or weekly trigger to that
 * definition and does not register it. DeleteSchedule opens its own TaskService and removes a task
 * by name from the root folder. Instance methods log through a cLogger that the constructor
 * configures from cGlobal, while the static members write no log and need no instance.
 */
using Microsoft.Win32.TaskScheduler;
using System;
using System.ServiceProcess;
using Task = Microsoft.Win32.TaskScheduler.Task;
using ServiceController = Microsoft.Win32.TaskScheduler.SchedulerService;

namespace ElreTia
{
    public class cTaskScheduler
    {
        private cLogger oLogger;
        /// <summary>
        /// Start time for every daily and weekly trigger built here. Because it is static, all
        /// instances and both CreateSchedule overloads share it, and it stays DateTime.MinValue
        /// until something sets it.
        /// </summary>
        public static DateTime timePicker;

        public static ServiceControllerStatus GetSchedulerServiceStatus()
        {
            // Stopped is the fallback: any exception while opening or reading the service is
            // swallowed and reported as Stopped.
            var status = ServiceControllerStatus.Stopped;

            try
            {
                var service = new ServiceController(cGlobal.strSchedulerServiceName);
                status = service.Status;
            }
            catch (Exception)
            {
            }

            return status;
        }



        /// <summary>
        /// Constructor
        /// </summary>
        public cTaskScheduler()
        {
            oLogger = new cLogger();
            // Reads the cGlobal logging values at this moment, so a later reassignment in cGlobal
            // reaches this logger only if FillLoggingDetails is called again.
            FillLoggingDetails();
        }


        public void FillLoggingDetails()
        {
            oLogger.Logging = cGlobal.Logging;
            oLogger.Area = cGlobal.Area;
            oLogger.ClassName = "cTaskScheduler";
        }


  

        /// <summary>
        /// Delete a scheduled task by name
        /// </summary>
        /// <param name="strTaskName">string      : Taskname</param>
        /// <returns>bool</returns>
        public bool DeleteSchedule(string strTaskName)
        {
            bool b_ret = true;

            try
            {
                // The using block disposes the TaskService, so each call opens and releases its
                // own.
                using (TaskService ts = new TaskService())
                {
                    TaskCollection tc = ts.RootFolder.Tasks;

                    // Only tasks directly in the root folder are searched, so a task in a
                    // subfolder is not found and the method still returns true.
                    foreach (Task t in tc)
                    {
                        if (t.Name == strTaskName)
                        {
                            // Found is logged before the delete, so a failing DeleteTask leaves
                            // this line without its Deleted partner, and the catch then logs the
                            // error.
                            oLogger.WriteLog("Found Task: ", t.Name);
                            ts.RootFolder.DeleteTask(strTaskName);
                            oLogger.WriteLog("Deleted Task: ", t.Name);
                            // Leaves the loop right after deleting, so enumeration does not go on
                            // over a collection that has just changed.
                            break;
                        }
                    }

                    tc.Dispose();
                    tc = null;
                }
            }
            catch (Exception ex)
            {
                // False comes only from an exception; a name that matches no task still returns
                // true.
                b_ret = false;
                oLogger.WriteLog("Error in DeleteSchedule", ex.Message);
            }

            return (b_ret);
        }

        /// <summary>
        /// Create a new schedule
        /// </summary>
        /// <param name="oTriggerSettings">TriggerSettings    : trigger settings class ref</param>
        /// <param name="oTaskDefinition">TaskDefinition    : taskdefinition class ref</param>
        /// <param name="sParam">sParam                 : Row ID </param>
        public static bool CreateSchedule(ref TriggerSettings oTriggerSettings, ref TaskDefinition oTaskDefinition, string sParam)
        {
            // The flags are tested in the order Daily, Once, Weekly, and only the first true one
            // adds a trigger. With none of them set, or with only b_Monthly or b_NoTask set,
            // nothing is added and the method returns true. This overload writes no log.
            bool b_ret = true;
            try
            {
                if (oTriggerSettings.b_Daily)
                {
                    // The daily start comes from the static timePicker, and Daily.Interval from
                    // the settings is not applied.
                    using (DailyTrigger trigger = new DailyTrigger
                    {
                        StartBoundary = timePicker
                    })
                    {
                        try
                        {
                            oTaskDefinition.Triggers.Add(trigger);
                        }
                        catch (Exception)
                        {
                            // This inner catch turns a failed Add into a false result, while
                            // errors elsewhere fall to the outer catch.
                            b_ret = false;
                        }
                    }
                }
                else if (oTriggerSettings.b_Once)
                {
                    // Enabled follows OneTimeOnly.Active, so an inactive setting still adds a
                    // trigger, only a disabled one. An unset Date is DateTime.MinValue.
                    using (TimeTrigger trigger = new TimeTrigger
                    {
                        Enabled = oTriggerSettings.OneTimeOnly.Active,
                        StartBoundary = oTriggerSettings.OneTimeOnly.Date

                    })
                    {
                        oTaskDefinition.Triggers.Add(trigger);
                    }
                }
                else if (oTriggerSettings.b_Weekly)
                {
                    // iWeekCount is cast straight to the DaysOfTheWeek bit flags: for example, 5
                    // gives Sunday (1) plus Tuesday (4), and 0 gives no day. Weekly.DaysOfWeek is
                    // not consulted.
                    using (WeeklyTrigger Weekly = new WeeklyTrigger
                    {
                        StartBoundary = timePicker,
                        DaysOfWeek = (DaysOfTheWeek)oTriggerSettings.iWeekCount
                    })
                    {
                        oTaskDefinition.Triggers.Add(Weekly);
                    }
                }
            }
            catch (Exception)
            {
                b_ret = false;
            }
            return (b_ret);
        }

        /// <summary>
        /// Create a new schedule
        /// </summary>
        /// <param name="oTriggerSettings">TriggerSettings    : trigger settings class ref</param>
        /// <param name="oTaskDefinition">TaskDefinition    : taskdefinition class ref</param>
        public bool CreateSchedule(ref TriggerSettings oTriggerSettings, ref TaskDefinition oTaskDefinition)
        {
            // Makes the same trigger choice as the static overload but also writes failures to
            // oLogger, so it needs a constructed instance.
            bool b_ret = true;
            try
            {
                if (oTriggerSettings.b_Daily)
                {
                    using (DailyTrigger trigger = new DailyTrigger
                    {
                        StartBoundary = timePicker
                    })
                    {
                        try
                        {
                            oTaskDefinition.Triggers.Add(trigger);
                        }
                        catch (Exception ex)
                        {
                            b_ret = false;
                             oLogger.WriteLog("Error in DailyTrigger", ex.Message);
                        }
                    }
                }
                else if (oTriggerSettings.b_Once)
                {
                    using (TimeTrigger trigger = new TimeTrigger
                    {
                        Enabled = oTriggerSettings.OneTimeOnly.Active,
                        StartBoundary = oTriggerSettings.OneTimeOnly.Date

                    })
                    {
                        oTaskDefinition.Triggers.Add(trigger);
                    }
                }
                else if (oTriggerSettings.b_Weekly)
                {
                    using (WeeklyTrigger Weekly = new WeeklyTrigger
                    {
                        StartBoundary = timePicker,
                        DaysOfWeek = (DaysOfTheWeek)oTriggerSettings.iWeekCount
                    })
                    {
                        oTaskDefinition.Triggers.Add(Weekly);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; the stack trace is not kept.
                oLogger.WriteLog("Error in CreateSchedule", ex.Message);
                b_ret = false;
            }
            return (b_ret);
        }


        #region settings



        /// <summary>
        /// Set a WeeklyTrigger
        /// </summary>
        public class TriggerSettingsWeekly
        {
            /// <summary>
            /// One flag per day, with seven entries that are all false after construction. The
            /// setter accepts any array, including null.
            /// </summary>
            bool[] _daysOfWeek;

            public bool[] DaysOfWeek
            {
                get { return _daysOfWeek; }
                set { _daysOfWeek = value; }
            }

            public TriggerSettingsWeekly()
            {
                _daysOfWeek = new bool[7];
            }
        }

        /// <summary>
        /// Setup one time only 
        /// </summary>
        public class TriggerSettingsOneTimeOnly
        {
            /// <summary>
            /// Date defaults to DateTime.MinValue and Active to false until they are set.
            /// </summary>
            DateTime _date;
            bool _active;

            public DateTime Date { get { return _date; } set { _date = value; } }
            public bool Active { get { return _active; } set { _active = value; } }
        }

        /// <summary>
        /// Setup daily task
        /// </summary>
        public class TriggerSettingsDaily
        {
            private ushort _interval;

            /// <summary>
            /// CreateSchedule never reads this value; daily triggers take their timing only from
            /// timePicker.
            /// </summary>
            public ushort Interval
            {
                get { return _interval; }
                set
                {
                    _interval = value;
                    if (_interval < 0) _interval = 0;
                }
            }
        }


        /// <summary>
        /// Setup the trigger settings for the task
        /// </summary>
        public class TriggerSettings
        {
            /// <summary>
            /// The five mode flags are independent, and nothing stops several of them being true at
            /// once. CreateSchedule settles that by its Daily, Once, Weekly test order.
            /// </summary>
            private bool _once;
            private bool _daily;
            private bool _monthly;
            private bool _noTask;
            private bool _weekly;
            private TriggerSettingsOneTimeOnly objOneTimeOnly;
            private TriggerSettingsDaily objDaily;
            private TriggerSettingsWeekly objWeekly;
            /// <summary>
            /// Day bit mask that CreateSchedule hands to WeeklyTrigger.DaysOfWeek.
            /// </summary>
            private int _iWeekCount;
            public bool b_Once
            {
                get { return _once; }
                set { _once = value; }
            }

            public bool b_Daily
            {
                get { return _daily; }
                set { _daily = value; }
            }

            public bool b_Weekly
            {
                get { return _weekly; }
                set { _weekly = value; }
            }

            public bool b_Monthly
            {
                get { return _monthly; }
                set { _monthly = value; }
            }

            public bool b_NoTask
            {
                get { return _noTask; }
                set { _noTask = value; }
            }

            public int iWeekCount
            {
                get { return _iWeekCount; }
                set { _iWeekCount = value; }
            }

            public TriggerSettingsOneTimeOnly OneTimeOnly
            {
                get { return objOneTimeOnly; }
                set { objOneTimeOnly = value; }
            }

            public TriggerSettingsDaily Daily
            {
                get { return objDaily; }
                set { objDaily = value; }
            }

            public TriggerSettingsWeekly Weekly
            {
                get { return objWeekly; }
                set { objWeekly = value; }
            }

            public TriggerSettings()
            {
                _once = false;
                _daily = false;
                _monthly = false;
                _noTask = false;
                _weekly = false;
                // Creating all three sub-settings here means OneTimeOnly, Daily and Weekly start
                // out non-null. CreateSchedule can then read OneTimeOnly without a null check
                // unless a caller replaces it with null.
                objOneTimeOnly = new TriggerSettingsOneTimeOnly();
                objDaily = new TriggerSettingsDaily();
                objWeekly = new TriggerSettingsWeekly();
                _iWeekCount = 0;
            }
        }

        #endregion
    }
 }
