// Stands in for Windows Task Scheduler (the Microsoft.Win32.TaskScheduler wrapper and the "Schedule" service):
// each registered task is kept as an XML file in a local folder ($TASKSCHEDULER_DIR, else LocalApplicationData/TaskScheduler).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Xml.Serialization;

namespace Microsoft.Win32.TaskScheduler
{
    public enum TaskLogonType { InteractiveToken }
    public enum TaskRunLevel { Highest }
    [Flags]
    public enum DaysOfTheWeek : short { Sunday = 1, Monday = 2, Tuesday = 4, Wednesday = 8, Thursday = 16, Friday = 32, Saturday = 64, AllDays = 127 }

    [XmlInclude(typeof(DailyTrigger)), XmlInclude(typeof(TimeTrigger)), XmlInclude(typeof(WeeklyTrigger))]
    public abstract class Trigger : IDisposable
    {
        public bool Enabled = true;
        public DateTime StartBoundary;
        public void Dispose() { }
    }
    public class DailyTrigger : Trigger { }
    public class TimeTrigger : Trigger { }
    public class WeeklyTrigger : Trigger { public DaysOfTheWeek DaysOfWeek = DaysOfTheWeek.Sunday; }

    public class ExecAction
    {
        public string Path, Arguments, WorkingDirectory;
        public ExecAction() { }
        public ExecAction(string path, string arguments, string workingDirectory) { Path = path; Arguments = arguments; WorkingDirectory = workingDirectory; }
    }

    public class RegistrationInfo { public string Author, Description; }
    public class TaskPrincipal { public TaskLogonType LogonType; public TaskRunLevel RunLevel; }

    public class TaskDefinition
    {
        public RegistrationInfo RegistrationInfo = new RegistrationInfo();
        public TaskPrincipal Principal = new TaskPrincipal();
        public List<Trigger> Triggers = new List<Trigger>();
        public List<ExecAction> Actions = new List<ExecAction>();
    }

    public class Task { public string Name; }

    public class TaskCollection : List<Task>, IDisposable { public void Dispose() { } }

    public class TaskFolder
    {
        static readonly XmlSerializer xs = new XmlSerializer(typeof(TaskDefinition));

        public TaskCollection Tasks
        {
            get
            {
                var tc = new TaskCollection();
                tc.AddRange(Directory.GetFiles(TaskService.StoreDir).Select(f => new Task { Name = Path.GetFileName(f) }));
                return tc;
            }
        }

        public Task RegisterTaskDefinition(string path, TaskDefinition definition)
        {
            using (var fs = File.Create(Path.Combine(TaskService.StoreDir, path))) xs.Serialize(fs, definition);
            return new Task { Name = path };
        }

        public void DeleteTask(string name)
        {
            var f = Path.Combine(TaskService.StoreDir, name);
            if (!File.Exists(f)) throw new FileNotFoundException(name);
            File.Delete(f);
        }
    }

    public class TaskService : IDisposable
    {
        internal static string StoreDir => Directory.CreateDirectory(Environment.GetEnvironmentVariable("TASKSCHEDULER_DIR")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TaskScheduler")).FullName;

        public TaskFolder RootFolder { get; } = new TaskFolder();
        public TaskDefinition NewTask() => new TaskDefinition();
        public void Dispose() { }
    }

    /// <summary>The scheduler service: running while the task folder can be opened.</summary>
    public class SchedulerService
    {
        public SchedulerService(string name) { }
        public ServiceControllerStatus Status => TaskService.StoreDir != null ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped;
    }
}
