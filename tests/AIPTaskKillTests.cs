using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalsaDex.Tests
{
    public class AIPTaskKillTests
    {
        static int RunTaskKill()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AIPTaskKill.exe");
            var p = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false });
            p.WaitForExit(30000);
            return p.ExitCode;
        }

        [Fact]
        public void EndsARunningAdvancedIdentityProtector()
        {
            string dir = Path.Combine(Path.GetTempPath(), "aiptk-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string copy = Path.Combine(dir, "AdvancedIdentityProtector");
            File.Copy("/bin/sleep", copy);
            Process.Start("chmod", "+x \"" + copy + "\"").WaitForExit();
            var target = Process.Start(new ProcessStartInfo(copy, "60") { UseShellExecute = false });
            try
            {
                Assert.Equal(0, RunTaskKill());
                Assert.True(target.WaitForExit(10000));
            }
            finally
            {
                if (!target.HasExited) target.Kill();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void EndsNothingWhenNoneRuns()
        {
            var other = Process.Start(new ProcessStartInfo("sleep", "30") { UseShellExecute = false });
            try
            {
                Assert.Equal(0, RunTaskKill());
                Thread.Sleep(200);
                Assert.False(other.HasExited);
            }
            finally { other.Kill(); }
        }
    }
}
