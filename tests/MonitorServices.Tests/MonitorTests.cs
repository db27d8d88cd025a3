/*
 * Runs the private static CheckServiceStatus of MonitorServices.Program once through reflection,
 * capturing what it writes to Console. Tick returns that output, and the tests check its lines for
 * three services. ServiceController keeps service states in a private static services table. The
 * second test sets one entry in that table so one start fails, and clears the table afterwards.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace MonitorServices.Tests
{
    public class MonitorTests
    {
        // One timer tick of the monitor, as the 15 s timer runs it.
        private static string Tick()
        {
            // The method is private and static, so it is found by name with NonPublic and Static
            // binding flags.
            var check = Assembly.Load("MonitorServices").GetType("MonitorServices.Program").GetMethod("CheckServiceStatus", BindingFlags.NonPublic | BindingFlags.Static);
            var output = new StringWriter();
            var saved = Console.Out;
            Console.SetOut(output);
            // Both arguments are passed as null.
            try { check.Invoke(null, new object[] { null, null }); }
            finally { Console.SetOut(saved); }
            return output.ToString();
        }

        [Fact]
        public void StartsStoppedServicesAndFindsThemRunningNextPass()
        {
            // On the first pass, every service is Stopped and gets started.
            string first = Tick();
            foreach (var name in new[] { "GarvaVelCommServer", "MnReportServer", "VALVUEDB_PostgreSQL" })
            {
                Assert.Contains("Checking " + name + " status: Stopped", first);
                Assert.Contains(name + " started successfully.", first);
            }

            // The second pass finds the services running and makes no start attempt.
            string second = Tick();
            Assert.Contains("Checking VALVUEDB_PostgreSQL status: Running", second);
            Assert.DoesNotContain("Attempting to start", second);
        }

        [Fact]
        public void FailureToStartOneServiceDoesNotSkipTheOthers()
        {
            // The stand-in's service table (all services Stopped until started); a paused service
            // (7, Paused in the framework's enum) cannot be started.
            var table = (System.Collections.IDictionary)typeof(System.ServiceProcess.ServiceController).GetField("services", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // The table is locked while it is changed; only GarvaVelCommServer gets an entry, set
            // to the paused status.
            lock (table) { table.Clear(); table["GarvaVelCommServer"] = (System.ServiceProcess.ServiceControllerStatus)7; }
            try
            {
                string pass = Tick();
                Assert.Contains("Error: Cannot start service GarvaVelCommServer", pass);
                Assert.Contains("MnReportServer started successfully.", pass);
                Assert.Contains("VALVUEDB_PostgreSQL started successfully.", pass);
            }
            finally
            {
                // Clearing the table returns every service to Stopped for the tests that follow.
                lock (table) table.Clear();
            }
        }
    }
}
