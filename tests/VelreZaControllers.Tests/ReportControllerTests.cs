/*
 * Posts report requests to the running report service over HTTP and waits for each report to
 * finish by polling its status. It then downloads the PDF to check that the request texts reach
 * the document. One service process, started by the class fixture, serves every test in the class;
 * the restart test starts a second one of its own. Acceptance and rejection show up in the JSON
 * body's resultCode, while the HTTP status stays 200.
 */
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UglyToad.PdfPig;
using Xunit;

namespace VelreZaControllers.Tests
{
    public class ReportControllerTests : IClassFixture<ReportServiceFixture>
    {
        private readonly HttpClient _client;

        public ReportControllerTests(ReportServiceFixture service)
        {
            _client = service.Client;
        }

        /// <summary>
        /// Builds one request with a single sub-request of the given report type and language, a
        /// title and two groups of flat string fields. Tests vary only the type, the language id
        /// and the title.
        /// </summary>
        private static object TwoGroupRequest(string reportType, int languageId, string title) => new
        {
            ReportId = Guid.NewGuid().ToString(),
            PageFooter = "Footer 1.0",
            MultiRequests = new[]
            {
                new
                {
                    ReportType = reportType,
                    LanguageId = languageId,
                    ReportTitles = new[] { new { Title = title, TitleI18nKey = "ReportTitleKey", SecondTitle = "Smart Valve Results" } },
                    GroupData = new object[]
                    {
                        new { GroupId = 1, GroupType = "1", GroupName = "Device", FieldArray = new[] { "Tag", "PV-101" } },
                        new { GroupId = 2, GroupType = "2", GroupName = "Settings", FieldArray = new[] { "Mode", "Auto", "Air", "Single acting" } }
                    }
                }
            }
        };

        private async Task<JObject> PostAsync(object request)
        {
            var body = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
            // Every test posts to the same route. The report id that comes back starts with pump_,
            // the route's last segment.
            var response = await _client.PostAsync("/Report/VV3/pump", body);
            // This holds even for a rejected report type, whose 400 appears in the body rather
            // than the HTTP status.
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return JObject.Parse(await response.Content.ReadAsStringAsync());
        }

        /// <summary>Polls the status while it answers 202 Processing (or 403 before the task marks it Processing).</summary>
        private async Task<HttpStatusCode> WaitForReportAsync(string reportId)
        {
            // Gives up after 60 seconds and returns the last status, so the caller's assert shows
            // what the service was still answering.
            var deadline = DateTime.UtcNow.AddSeconds(60);
            while (true)
            {
                var status = (await _client.GetAsync("/Report/ReportStatus/" + reportId)).StatusCode;
                // Any status other than 200 counts as not ready yet, including the 403 an unknown
                // id gets.
                if (status == HttpStatusCode.OK || DateTime.UtcNow > deadline) return status;
                await Task.Delay(100);
            }
        }

        private async Task<string> DownloadPdfTextAsync(string reportId)
        {
            var response = await _client.GetAsync("/api/Download/PDF/" + reportId);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal("application/pdf", response.Content.Headers.ContentType?.MediaType);
            using var pdf = PdfDocument.Open(await response.Content.ReadAsByteArrayAsync());
            // Words are joined with spaces and pages with newlines. A phrase like Valve 4711
            // Report therefore matches only when its words follow each other on one page.
            return string.Join("\n", pdf.GetPages().Select(p => string.Join(" ", p.GetWords().Select(w => w.Text))));
        }

        [Fact]
        public async Task GeneralReport_CompletesAndServesPdfWithTheRequestData()
        {
            var answer = await PostAsync(TwoGroupRequest("general", 1033, "Valve 4711 Report"));
            // A 202 in the body means the report is accepted but not yet finished, which is why
            // the status is polled next.
            Assert.Equal("202", (string)answer["resultCode"]);
            var reportId = (string)answer["reportId"];
            Assert.StartsWith("pump_", reportId);

            Assert.Equal(HttpStatusCode.OK, await WaitForReportAsync(reportId));
            var text = await DownloadPdfTextAsync(reportId);
            Assert.Contains("Valve 4711 Report", text);
            Assert.Contains("Settings", text);
            Assert.Contains("Single acting", text);
            Assert.Contains("Footer 1.0", text);
        }

        [Fact]
        public async Task FinishedStatus_IsReadBackFromReportCacheAfterARestart()
        {
            var reportId = (string)(await PostAsync(TwoGroupRequest("general", 1033, "Valve 12 Report")))["reportId"];
            Assert.Equal(HttpStatusCode.OK, await WaitForReportAsync(reportId));

            // The second service process shares no memory with the first, so its 200 must come
            // from data the first process kept outside its memory.
            using var restarted = new ReportServiceFixture();
            Assert.Equal(HttpStatusCode.OK, (await restarted.Client.GetAsync("/Report/ReportStatus/" + reportId)).StatusCode);
        }

        [Fact]
        public async Task TaskReport_CompletesWithTheTaskGroups()
        {
            var reportId = (string)(await PostAsync(TwoGroupRequest("task", 1033, "Task Run 7")))["reportId"];

            Assert.Equal(HttpStatusCode.OK, await WaitForReportAsync(reportId));
            var text = await DownloadPdfTextAsync(reportId);
            Assert.Contains("Task Run 7", text);
            Assert.Contains("Single acting", text);
        }

        [Fact]
        public async Task OtherLanguageWithoutLanguagePack_KeepsTheGivenTexts()
        {
            // Language id 2052 takes the same path as 1033, and the title given in the request
            // still appears in the PDF.
            var answer = await PostAsync(TwoGroupRequest("general", 2052, "Valve 815 Report"));
            var reportId = (string)answer["reportId"];

            Assert.Equal(HttpStatusCode.OK, await WaitForReportAsync(reportId));
            Assert.Contains("Valve 815 Report", await DownloadPdfTextAsync(reportId));
        }

        [Fact]
        public async Task ChartWithASecondSeriesOnX2AndNoX2AxisName_Completes()
        {
            var request = new
            {
                ReportId = Guid.NewGuid().ToString(),
                PageFooter = "Footer 1.0",
                MultiRequests = new[]
                {
                    new
                    {
                        ReportType = "general",
                        LanguageId = 1033,
                        ReportTitles = new[] { new { Title = "Valve 33 Signature" } },
                        GroupData = new object[]
                        {
                            new
                            {
                                // The Down series is plotted against X2 while AxisX2Name is empty,
                                // and points are given as one pipe-separated string per series.
                                // The test passes if this combination still produces a PDF.
                                GroupId = 1, GroupType = "Chart", GroupName = "Signature",
                                Axis = new { AxisX1Name = "Pressure(psi)", AxisY1Name = "Position(%)", AxisX2Name = "", AxisY2Name = "" },
                                SeriesData = new[]
                                {
                                    new { AxisX = "X1", AxisY = "Y1", SeriesName = "Up", Points = "10|20|30|40" },
                                    new { AxisX = "X2", AxisY = "Y1", SeriesName = "Down", Points = "12|22|32|42" }
                                }
                            }
                        }
                    }
                }
            };
            var reportId = (string)(await PostAsync(request))["reportId"];

            Assert.Equal(HttpStatusCode.OK, await WaitForReportAsync(reportId));
            Assert.Contains("Valve 33 Signature", await DownloadPdfTextAsync(reportId));
        }

        [Fact]
        public async Task UnknownReportType_AnswersWrongReportType()
        {
            var answer = await PostAsync(TwoGroupRequest("monthly", 1033, "Valve 1 Report"));
            // The rejection comes in the post answer itself, so there is no status to poll.
            Assert.Equal("Wrong ReportType", (string)answer["message"]);
            Assert.Equal("400", (string)answer["resultCode"]);
        }

        [Fact]
        public async Task StatusOfUnknownReport_IsForbidden_AndItHasNoPdf()
        {
            Assert.Equal(HttpStatusCode.Forbidden, (await _client.GetAsync("/Report/ReportStatus/none_1.pdf")).StatusCode);
            Assert.Equal(HttpStatusCode.NotFound, (await _client.GetAsync("/api/Download/PDF/none_1.pdf")).StatusCode);
        }
    }
}
