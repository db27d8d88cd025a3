/*
 * Tests of the report adapter. They check three things: that a report request survives a JSON
 * round trip, that report templates are found by device type and revision, and that the report
 * agent gets a PDF back from the real report service running as a separate process. SampleReport
 * builds the two-section request that both the round-trip test and the agent test use. The agent
 * test picks a loopback port, starts the service on it and waits through WaitForPort until the
 * port accepts connections. Only then does it call CreateReport and check the downloaded file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Newtonsoft.Json;
using ReportAdapterLibrary;
using ReportAdapterLibrary.Models;
using ValveReportLibs.EntityRequest;
using Xunit;

namespace ReportAdapterLibrary.Tests
{
    public class ReportAdapterLibraryTests
    {
        /// <summary>
        /// Builds a request with two report sections. The standard section comes from
        /// InitDTMSVI3ReportData, and a second section titled "Second" is appended after it.
        /// </summary>
        private static AsyncMultiRequestDTO SampleReport()
        {
            var request = new AsyncMultiRequestDTO();
            // Init must run first because it creates MultiRequests[0], whose GroupData the next
            // steps overwrite.
            ReportData.InitDTMSVI3ReportData(ref request);
            // ConvertReportData is called here with a plain string, and the JSON it returns is
            // parsed only to borrow its first section's group data.
            var sample = JsonConvert.DeserializeObject<AsyncMultiRequestDTO>(new ReportData().ConvertReportData("ignored"));
            request.MultiRequests[0].GroupData = sample.MultiRequests[0].GroupData;
            ReportData.AddReportDTO("Second", "Page", ref request);
            return request;
        }

        [Fact]
        public void ReportJsonDeserializesBack()
        {
            var request = SampleReport();

            // The DTO overload of ConvertReportData gives the JSON that the service receives. It
            // is parsed back to compare field by field.
            var json = new ReportData().ConvertReportData(request);
            var back = JsonConvert.DeserializeObject<AsyncMultiRequestDTO>(json);

            Assert.Equal(request.ReportId, back.ReportId);
            Assert.StartsWith("ValVue ", back.PageFooter);
            Assert.Equal(new[] { "SVI3 Report", "Second" }, new[] { back.MultiRequests[0].ReportTitles[0].Title, back.MultiRequests[1].ReportTitles[0].Title });
            // GroupData is compared through its serialized JSON rather than by reference, so that
            // every nested value has to match.
            Assert.Equal(JsonConvert.SerializeObject(request.MultiRequests[0].GroupData), JsonConvert.SerializeObject(back.MultiRequests[0].GroupData));
            Assert.Equal("CV0000", back.MultiRequests[0].GroupData[0].FieldArray[1]);
        }

        [Fact]
        public void TemplateIsReadByDeviceTypeAndAMissingOneGivesNull()
        {
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            // The file name carries the module's prefix and the revision written as "65AA_02". The
            // test expects the call below, which passes "65AA / 02", to find this file.
            File.WriteAllText(Path.Combine(dir, "DTM_Positioner_DA_65AA_02_ReportTemplate.json"),
                "{\"ReportType\":\"general\",\"ReportTitles\":[{\"Title\":\"SVI3 Report\"}],\"GroupData\":[{\"GroupId\":1,\"GroupName\":\"Device\",\"RowData\":[{\"RowName\":\"Device Tag\",\"Key\":\"PDTag\"}]}]}");

            TemplateData template;
            ReportTemplateProc.LoadReportTemplateData(ModuleReportType.DTM_DA_POSITIONER, "65AA / 02", dir, out template);
            Assert.Equal("general", template.ReportType);
            Assert.Equal("PDTag", template.GroupData[0].RowData[0].Key);

            // Same revision but another module type, so the lookup targets a different file that
            // does not exist, and the template comes back null instead of an exception.
            ReportTemplateProc.LoadReportTemplateData(ModuleReportType.DTM_POSITIONER, "65AA / 02", dir, out template);
            Assert.Null(template);
            // A template file that exists but holds malformed JSON also yields null.
            File.WriteAllText(Path.Combine(dir, "VV_Sequencer_SVI3_ReportTemplate.json"), "{ broken");
            ReportTemplateProc.LoadReportTemplateData(ModuleReportType.SEQUENCER, "SVI3", dir, out template);
            Assert.Null(template);
        }

        [Fact]
        public void AgentPostsPollsAndDownloadsTheReportFromTheService()
        {
            // Binding port 0 lets the OS pick a free port. The listener is stopped at once so the
            // service can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // The service assembly is located relative to the test output folder, five levels up
            // from it.
            var serviceDll = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                "../../../../../032_VelreZaControllers/bin/Debug/net10.0/VelreZaControllers.dll"));
            var service = Process.Start(new ProcessStartInfo("dotnet", "\"" + serviceDll + "\" --urls http://127.0.0.1:" + port)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            try
            {
                // Both redirected streams are drained asynchronously so that a full pipe buffer
                // cannot block the service.
                service.BeginOutputReadLine();
                service.BeginErrorReadLine();
                WaitForPort(port);
                var dest = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
                var agent = new ReportAgent();
                int lastProgress = 0;
                agent.OnProgress += (sender, e) => lastProgress = e.Progress;

                // Host and port are passed as strings. The agent writes the PDF into dest, named
                // after the "svi3" argument.
                var pdf = agent.CreateReport(new ReportData().ConvertReportData(SampleReport()), dest, "svi3", "127.0.0.1", port.ToString());

                Assert.Equal(Path.Combine(dest, "svi3.pdf"), pdf);
                // The last OnProgress value the agent raises during a successful run is expected
                // to be 80.
                Assert.Equal(80, lastProgress);
                // A PDF file begins with the ASCII bytes "%PDF", so the first four bytes prove the
                // download is a real PDF.
                Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(pdf), 0, 4));
            }
            finally
            {
                // Runs even when an assertion fails, so the service never outlives the test. The
                // test waits at most ten seconds for it to exit.
                service.Kill();
                service.WaitForExit(10000);
            }
        }

        /// <summary>
        /// Tries to connect every 200 ms until a connection succeeds. After 60 seconds the
        /// exception filter turns false, the SocketException escapes and the test fails.
        /// </summary>
        private static void WaitForPort(int port)
        {
            var deadline = DateTime.UtcNow.AddSeconds(60);
            while (true)
            {
                try
                {
                    using (var client = new TcpClient("127.0.0.1", port)) return;
                }
                catch (SocketException) when (DateTime.UtcNow < deadline)
                {
                    Thread.Sleep(200);
                }
            }
        }
    }
}
