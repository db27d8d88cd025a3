/*
 * Takes report requests, builds each PDF on a background task, and lets clients poll its status
 * and download the finished file. CreateSelvimexReport derives a unique file name from the cleaned
 * report name and a millisecond timestamp, records its status under that bare name and returns it
 * at once as ReportId. The background task calls GenerateSingleSummaryReport, which gets the PDF
 * from IValveReport, writes it into a shared folder and sets Completed or Failed. GetTaskStatus
 * and DownloadPdf look up the same ReportId in the status handler and in that folder.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using ValveReportLibs.Auth;
using ValveReportLibs.EntityRequest;
using ValveReportLibs.ReportProcess;
using ValveReportLibs.Utils;

namespace VelreZa.Controllers
{
    [ApiController]
    [Route("[controller]")]
    public class ReportController : ControllerBase
    {
        private readonly ILogger<ReportController> _logger;
        private readonly ValveReportLibs.IValveReport _valveReport;
        private readonly ICurrentUser _currentUser;
        private readonly IConfiguration _configuration;
        private readonly ValveReportLibs.InterFaces.IReportProcessHandler _reportProcessHandler;
        /// <summary>
        /// Folder under common application data where every generated PDF is written and read back;
        /// the constructor creates it so the first write does not hit a missing directory.
        /// </summary>
        private readonly string _dPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "ExampleVendor", "MnReportServer");
        private readonly string[] _invalidName = { ":", "/", "\"", "?", "*", "[", "]", "'" };

        public ReportController(ILogger<ReportController> logger, ValveReportLibs.IValveReport valveReport,
            ICurrentUser currentUser, IConfiguration configuration,ValveReportLibs.InterFaces.IReportProcessHandler IReportProcessHandler)
        {
            _logger = logger;
            _valveReport = valveReport;
            _currentUser = currentUser;
            _configuration = configuration;    
            _reportProcessHandler = IReportProcessHandler;
            // Check if the directory already exists
            if (!System.IO.Directory.Exists(_dPath))
            {
                // Create the directory
                System.IO.Directory.CreateDirectory(_dPath);
            }
        }

        /// <summary>
        /// Maps stored status to responses: Completed gives 200, Processing gives 202, and any
        /// other status, including Created and Failed, or an unknown id gives Forbid.
        /// </summary>
        [HttpGet("ReportStatus/{reportId}")]
        public IActionResult GetTaskStatus(string reportId)
        {
            var reportProcessModel = _reportProcessHandler.GetStatus(reportId);
            if (reportProcessModel != null)
            {
                if (reportProcessModel.Status == ProcessStatus.Completed)
                {
                    return Ok(new { message = "Completed" });
                }
                else if (reportProcessModel.Status == ProcessStatus.Processing)
                {
                    return Accepted(new { message = "Processing" });
                }
                else
                {
                    return Forbid();
                }
            }
            else
            {
                return Forbid();
            }
        }

        [HttpGet("/api/Download/PDF/{reportId}")]
        public IActionResult DownloadPdf(string reportId)
        {
            // GetFileName keeps only the last path segment, so an id such as "a/b.pdf" is looked
            // up as "b.pdf" inside the report folder.
            var path = Path.Combine(_dPath, Path.GetFileName(reportId));
            return System.IO.File.Exists(path) ? PhysicalFile(path, "application/pdf") : NotFound();
        }

        [HttpPost("VV3/{reportName}")]
        public IActionResult CreateSelvimexReport(string reportName, [FromBody] AsyncMultiRequestDTO request)
        {
            // For "../x/Sales", removing ".." leaves "/x/Sales" and GetFileName keeps "Sales", so
            // the name cannot point outside the report folder.
            reportName = Path.GetFileName(reportName.Replace("..", ""));
            var timestamp = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            string uniqueFilename = System.IO.Path.Combine(_dPath, reportName + "_" + timestamp + ".pdf");
            // The bare file name, such as "Sales_" plus 17 timestamp digits plus ".pdf", is the
            // ReportId used as status key, response value and download name.
            var filePath = Path.GetFileName(uniqueFilename);

            string reportType;
          
            // With an empty MultiRequests list no status is stored and no task starts, yet the
            // method still answers with a ReportId and code 202. Only the first entry's ReportType
            // picks the report.
            if (request.MultiRequests.Count > 0)
            {
                reportType = "";
                if (request.MultiRequests[0].ReportType == "general")
                {
                    reportType = "GroupReport";
                }
                else if (request.MultiRequests[0].ReportType == "task")
                {
                    reportType = "TaskDemoReport";
                }
                else
                {

                    // An unknown type is recorded as Failed; the JSON carries ResultCode "400"
                    // while the HTTP status stays 200.
                    _reportProcessHandler.SetStatus(new ReportProcessModel { ReportId = filePath, Status = ProcessStatus.Failed });
                    return new JsonResult(new
                    {
                        Message = "Wrong ReportType",
                        ResultCode = "400"
                    });
                }
                reportName = reportName.Replace("..", "");
                _reportProcessHandler.SetStatus(new ReportProcessModel { ReportId = filePath,ReportName = reportName, Status = ProcessStatus.Created });
                // Resolved while the request is still being handled and handed to the task as a
                // parameter.
                var valveReport = Request.HttpContext.RequestServices.GetService<ValveReportLibs.IValveReport>();
                // Not awaited: the response returns at once, and any exception inside is logged
                // and turns the status to Failed.
                _ = Task.Run(() =>
                {
                    try
                    {
                        _reportProcessHandler.SetStatus(new ReportProcessModel { ReportId = filePath, Status = ProcessStatus.Processing });
                        GenerateSingleSummaryReport(reportType, reportName, request, uniqueFilename, filePath, valveReport);
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError(ex, "Report generation failed for {ReportId}", filePath);
                        _reportProcessHandler.SetStatus(new ReportProcessModel { ReportId = filePath, Status = ProcessStatus.Failed });
                    }
                });
            }

            // The request is dumped only when Debug:DumpReportData is exactly "On", whether or not
            // a task was started.
            var DumpReportData = _configuration.GetSection("Debug:DumpReportData").Value;
            if (!string.IsNullOrEmpty(DumpReportData) && DumpReportData.Equals("On"))
                Common.DumpReportData(_configuration.GetSection("Debug:DumpPath").Value, request);

            return new JsonResult(new
            {
                ReportId = filePath,
                ResultCode = "202"
            });
        }

        /// <summary>
        /// Its return value is discarded by the caller, so the status handler is the only way the
        /// result reaches clients. ResultCode is 500 for no PDF, 200 on success and 100 when the
        /// contents are null.
        /// </summary>
        private IActionResult GenerateSingleSummaryReport(string reportType, string reportName, [FromBody] AsyncMultiRequestDTO request, string uniqueFilename, string filePath, ValveReportLibs.IValveReport valveReport)
        {
            // A null service or a null PDF both end as Failed below.
            var reportData = valveReport?.CreatePDF(reportType, request);

            if (reportData == null)
            {
                _reportProcessHandler.SetStatus(new ReportProcessModel { ReportId = filePath, Status = ProcessStatus.Failed });
                return new JsonResult(new
                {
                    ReportId = filePath,
                    ResultCode = "500"
                });
            }
            var bytes = reportData.ToArray();
            reportName = reportName.Replace("..", "");
            // File only wraps the bytes in a FileContentResult; FileContents gives the same array
            // back, and the download name set here goes no further.
            var contentBytes = File(bytes, "application/pdf", reportName + ".pdf").FileContents;

            if (contentBytes != null)
            {
                // save report data
                using (var fileStream = new FileStream(uniqueFilename, FileMode.Create, FileAccess.Write))
                {
                    fileStream.Write(contentBytes, 0, contentBytes.Length);
                }

                // Set only after the stream is disposed, so a download that follows a Completed
                // status reads the whole file.
                _reportProcessHandler.SetStatus(new ReportProcessModel { ReportId = filePath, Status = ProcessStatus.Completed });
                return new JsonResult(new
                {
                    ReportId = filePath,
                    ResultCode = "200"
                });
            }
            _reportProcessHandler.SetStatus(new ReportProcessModel { ReportId = filePath, Status = ProcessStatus.Failed });
            return new JsonResult(new
            {
                ReportId = filePath,
                ResultCode = "100"
            });
        }
    }
}
