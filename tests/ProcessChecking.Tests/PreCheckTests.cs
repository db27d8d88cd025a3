using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace ProcessChecking.Tests
{
    // Runs ProcessChecking.exe as users run it, under Mono; the Retry/Cancel box needs X (xvfb-run).
    public class PreCheckTests
    {
        private static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;

        private static Process Start(string file, string args, string preload = null)
        {
            var info = new ProcessStartInfo(file, args) { WorkingDirectory = Bin, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            if (preload != null) info.EnvironmentVariables["LD_PRELOAD"] = preload;
            return Process.Start(info);
        }

        // Mono reads ProcessName after the scan and throws for a process that ended meanwhile
        // (Windows takes the names with the snapshot), so such a run is repeated.
        private static Process StartCheck(out string stdout)
        {
            for (int attempt = 0; ; attempt++)
            {
                var check = Start("mono", "ProcessChecking.exe");
                string line = check.StandardOutput.ReadLine();
                if (line != null || !check.WaitForExit(1000) || attempt == 4 || !check.StandardError.ReadToEnd().Contains("has exited"))
                {
                    stdout = line;
                    return check;
                }
            }
        }

        [Fact]
        public void ClearWhenNothingMatches()
        {
            string stdout;
            using (var check = StartCheck(out stdout))
            {
                bool exited = check.WaitForExit(30000);
                if (!exited) check.Kill();
                Assert.Null(stdout);
                Assert.True(exited);
                Assert.Equal(1, check.ExitCode);
            }
        }

        // With otherModules, the process also loads that many other libraries; the module list
        // is read in address order, and these land before the DTM module.
        [Theory]
        [InlineData("valvue3", null, 0)]
        [InlineData("sleep", "testdtm.dll", 0)]
        [InlineData("sleep", "testdtm.dll", 1100)]
        public void FlagsProcessByNameOrDtmModuleAndAsksRetryCancel(string name, string module, int otherModules)
        {
            string dir = Path.Combine(Path.GetTempPath(), "precheck-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy("/bin/sleep", Path.Combine(dir, name));
            string preload = null;
            if (module != null) File.Copy(Path.Combine(Bin, "libwin32process.so"), preload = Path.Combine(dir, module));
            for (int i = 0; i < otherModules; i++)
            {
                string other = Path.Combine(dir, "m" + i + ".so");
                File.Copy(Path.Combine(Bin, "libwin32process.so"), other);
                preload += ":" + other;
            }
            using (var blocker = Start(Path.Combine(dir, name), "60", preload))
            {
                try
                {
                    Thread.Sleep(300);
                    // The scan starts once the last of the other libraries is mapped.
                    string last = "m" + (otherModules - 1) + ".so";
                    for (int wait = 0; otherModules > 0 && wait < 100 && !File.ReadAllText("/proc/" + blocker.Id + "/maps").Contains(last); wait++) Thread.Sleep(100);
                    string stdout;
                    using (var check = StartCheck(out stdout))
                    {
                        // Still running: waiting on the Retry/Cancel box.
                        bool waiting = !check.WaitForExit(2000);
                        if (waiting) check.Kill();
                        Assert.Equal("Warning: " + name + " loading unsafe module！", stdout);
                        Assert.True(waiting);
                    }
                }
                finally
                {
                    // A failed assertion must not leave the flagged process behind for the next run.
                    blocker.Kill();
                    blocker.WaitForExit();
                }
            }
            Directory.Delete(dir, true);
        }
    }
}
