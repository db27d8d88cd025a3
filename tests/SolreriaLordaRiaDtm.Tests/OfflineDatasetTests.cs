/*
 * Checks that the offline dataset starts with its default parameter values. It then generates the
 * single executable report into a fresh temporary folder and checks that the report prints those
 * values as display text.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace SolreriaLordaRiaDtm.Tests
{
    public class OfflineDatasetTests
    {
        [Fact]
        public void TheReportShowsTheOfflineParametersAtTheirDefaults()
        {
            var host = new DtmHost();
            var dataset = host.Model.OfflineDataset;
            Assert.Equal(0, dataset.GetParameter("Master").ValueObject);
            Assert.Equal(1, dataset.GetParameter("TimeOut").ValueObject);

            var report = host.Model.Reporting.ExecutableReports.Single();
            Assert.Equal(5, report.LinkedFunctionId);
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            try
            {
                string html = File.ReadAllText(host.Model.Reporting.BeginGenerateReport(1, new Uri(folder), null, null).GetResult());

                Assert.Contains("<td>Enum_Master</td><td>Secondary Master</td>", html);
                // The stored TimeOut value 1 appears as 2 in the report, so the report prints a
                // displayed value rather than the raw one.
                Assert.Contains("<td>Enum_TimeOut</td><td>2</td><td>TimeOut_Unit</td>", html);
                // The baud rate starts hidden, so the report leaves it out.
                Assert.DoesNotContain("Enum_Baudrate", html);
            }
            finally
            {
                // Removes the folder and the generated report even when an assertion fails.
                Directory.Delete(folder, true);
            }
        }
    }
}
