using System;
using System.Collections;
using System.IO;
using System.Linq;
using ElreTia;
using JOFCLt36tNFO0Jb9pkT;
using Microsoft.Win32.TaskScheduler;
using Xunit;

namespace CalsaDex.Tests
{
    public class StubsTests
    {
        static string TempDir()
        {
            string d = Path.Combine(Path.GetTempPath(), "stubs-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }

        [Fact]
        public void ScheduledScanTaskIsRegisteredAndDeleted()
        {
            Environment.SetEnvironmentVariable("TASKSCHEDULER_DIR", TempDir());
            Assert.Equal(System.ServiceProcess.ServiceControllerStatus.Running, cTaskScheduler.GetSchedulerServiceStatus());

            var ts = new TaskService();
            var td = ts.NewTask();
            cTaskScheduler.timePicker = new DateTime(2030, 1, 7, 10, 30, 0);
            var s = new cTaskScheduler.TriggerSettings { b_Weekly = true, iWeekCount = 2 + 8 };
            var cts = new cTaskScheduler();
            Assert.True(cts.CreateSchedule(ref s, ref td));
            td.Actions.Add(new ExecAction("/opt/aip/AdvancedIdentityProtector.exe", "/U", null));
            ts.RootFolder.RegisterTaskDefinition("scan task", td);

            Assert.Contains(ts.RootFolder.Tasks, t => t.Name == "scan task");
            string xml = File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("TASKSCHEDULER_DIR"), "scan task"));
            Assert.Contains("Monday Wednesday", xml);
            Assert.Contains("2030-01-07T10:30:00", xml);
            Assert.Contains("<Arguments>/U</Arguments>", xml);

            Assert.True(cts.DeleteSchedule("scan task"));
            Assert.Empty(ts.RootFolder.Tasks);
        }

        [Fact]
        public void LicenceRefusesEveryKeyAndTheTrial()
        {
            var a = new cArmadilloHelper();

            Assert.False(a.IsRegistered());
            Assert.True(a.Expired());
            Assert.Equal(0, a.DaysLeft());
            Assert.False(a.IsValidKey("", "ABCD-EFGH-1234", false));
            Assert.False(a.InstallKey("", "ABCD-EFGH-1234", true));
            Assert.False(cGlobal.cRegDetails.IsRegistered);
            Assert.Equal("", a.UserKey());
        }

        [Fact]
        public void UrlHistoryIsEnumeratedDeletedAndCleared()
        {
            Environment.SetEnvironmentVariable("URLHISTORY_FILE", Path.Combine(TempDir(), "history.txt"));
            var h = new UrlHistoryManager();
            h.AddUrl("http://a.example/", "A", 0);
            h.AddUrl("http://b.example/", "B", 0);

            var list = new ArrayList();
            h.QueryUrlsNew().Next(list);
            Assert.Equal(new[] { "http://a.example/", "http://b.example/" }, list.Cast<bDSLk3fzWM3hsdFn8pD.StatUrlData>().Select(x => x.URL));
            Assert.Equal("B", h.QueryUrl("http://b.example/", 0).Title);

            h.DeleteUrl("http://a.example/", 0);
            Assert.Null(h.QueryUrl("http://a.example/", 0).Location);
            var e = h.QueryUrlsNew();
            Assert.True(e.MoveNext());
            Assert.Equal("http://b.example/", e.Current.URL);
            Assert.False(e.MoveNext());

            h.ClearHistory();
            list.Clear();
            h.QueryUrlsNew().Next(list);
            Assert.Empty(list);
            h.Dispose();
        }
    }
}
