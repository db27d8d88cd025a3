using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit;

namespace ObreLio.Tests
{
    public class ObreLioTests
    {
        // Runs ObreLio.exe as users run it, under Mono, and returns what it logged.
        private static string[] Run(string args)
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string log = Path.Combine(bin, "ObreLioLog.txt");
            File.Delete(log);
            var info = new ProcessStartInfo("mono", "ObreLio.exe " + args) { WorkingDirectory = bin, UseShellExecute = false };
            using (var process = Process.Start(info))
            {
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
            return File.ReadAllLines(log, Encoding.Unicode);
        }

        [Fact]
        public void CreatesAndListsConfiguredGroupsAndWithDDeletesThem()
        {
            string[] created = Run("");
            Assert.Equal(new[] { "Successfully added group ZalvaVexAdminGroup", "--------- All Windows Groups ---------------", "ZalvaVexAdminGroup" }, created);

            // A group that Find cannot find or Remove cannot delete would be logged after the list.
            Assert.Equal(created, Run("/D"));
        }
    }
}
