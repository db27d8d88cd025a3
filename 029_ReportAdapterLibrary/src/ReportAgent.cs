/*
 * Turns report JSON into a PDF file in one of two ways. The five-argument CreateReport posts the
 * JSON to a report server and reads back an id and result code as ReportStatus. It then polls a
 * status endpoint for that id and downloads the PDF to destDirectory\reportName.pdf, raising
 * progress events through ReportBase.Report_Progress along the way. One static HttpClient and one
 * static lock serve every instance, so these server calls run one at a time per process. The
 * three-argument overload instead builds the PDF by reflection from a library on disk.
 */
using Newtonsoft.Json;
using OEMFDTContainer.Runtime;
using System;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;

namespace ReportAdapterLibrary { 
/// <summary>
/// Both properties stay null when the JSON lacks those keys, and CreateReport treats null or empty
/// in either as a failed request.
/// </summary>
public class ReportStatus
{
    public ReportStatus()
    {
        this.url = null;
        this.status = null;
    }
    // The report service answers {"ReportId", "ResultCode"}.
    [JsonProperty("ReportId")]
    public string url { get; set; }
    [JsonProperty("ResultCode")]
    public string status { get; set; }
}

public class ReportAgent : ReportBase
{
    /// <summary>
    /// Shared by all instances; its Timeout (100 seconds unless changed) bounds each request and
    /// also the total polling time in CreateReport.
    /// </summary>
    static readonly HttpClient _httpClient;
    /// <summary>
    /// Static, so the lock in CreateReport serializes calls across all ReportAgent instances, not
    /// just one.
    /// </summary>
    static readonly object _lockObj;
    static ReportAgent()
    {
        _httpClient = new HttpClient();
        _lockObj = new object();
    }

    /// <summary>
    /// Returns empty when the JSON is empty or the server rejects the request; once accepted, the
    /// path is returned whether or not polling and download succeed, so a non-empty result alone
    /// does not show the file exists.
    /// </summary>
    public string CreateReport(string jsonContent, string destDirectory, string reportName, string serverIP, string serverPort)
    {
        lock (_lockObj)
        {
            string ReportName = reportName;
            string ReportUrl = string.Format("http://{0}:{1}/Report/VV3/{2}", serverIP, serverPort, ReportName);

            string responseFilePath = "";
            string reportFilePath = "";
            if (string.IsNullOrEmpty(jsonContent))
            {
                return string.Empty;
            }

            Report_Progress(this, new ProgressEventArgs(ProgressEventArgs.ProgressType.Report, 10, "POST Request", true));
            try
            {
                // PostAsync returns empty text on an HTTP error status, and JsonConvert yields
                // null for empty input, so that case ends at the null check below.
                string jsonResualt = PostAsync(ReportUrl, jsonContent).GetAwaiter().GetResult();
                if (jsonResualt == null)
                {
                    Console.WriteLine("Post failed with empty response.");
                    return string.Empty;
                }

                Report_Progress(this, new ProgressEventArgs(ProgressEventArgs.ProgressType.Report, 30, "POST Response 1st", true));
                ReportStatus statusResult = JsonConvert.DeserializeObject<ReportStatus>(jsonResualt);

                if (statusResult == null || string.IsNullOrEmpty(statusResult.url) || string.IsNullOrEmpty(statusResult.status))
                    return string.Empty;

                // ResultCode is compared as text: "200" and "202" continue, anything else such as
                // "500" is logged and returns empty.
                if (statusResult.status != "200" && statusResult.status != "202")
                {
                    Console.WriteLine("Post failed with status code: " + statusResult.status);
                    return string.Empty;
                }
                // The id becomes the last path segment of both the status URL and the download
                // URL.
                responseFilePath = statusResult.url;
                reportFilePath = System.IO.Path.Combine(destDirectory, reportName + ".pdf");
            }
            catch (System.Exception ex)
            {
                // The exception is logged and execution goes on with responseFilePath and
                // reportFilePath still empty.
                Console.WriteLine(String.Format("Exception: {0}", ex.Message));
            }

            String pdfUrl = String.Format("http://{0}:{1}/api/Download/PDF/", serverIP, serverPort);
            int tmpIndex = pdfUrl.IndexOf("/PDF/");
            if (tmpIndex > 0)
                pdfUrl = pdfUrl.Substring(0, tmpIndex + 5) + responseFilePath;

            Report_Progress(this, new ProgressEventArgs(ProgressEventArgs.ProgressType.Report, 50, "Report Generating", true));
            bool bOK = false;
            // The loop ends on "OK", "Fail", an exception, or once polling has run longer than
            // the HTTP client timeout, waiting 100 ms between polls while the status is "Wait".
            var pollWatch = System.Diagnostics.Stopwatch.StartNew();
            while (true)
            {
                try
                {
                    string downloadUrl = string.Format("http://{0}:{1}/Report/ReportStatus/", serverIP, serverPort) + responseFilePath;
                    string strStatus = CheckReportStatusAsync(downloadUrl).GetAwaiter().GetResult();
                    if (strStatus == "OK")
                    {
                        bOK = true;
                        break;
                    }
                    else if (strStatus == "Fail")
                    {
                        Console.WriteLine("Post failed with Failed Status.");
                        break;
                    }
                    // Checked only after a "Wait" result, and the elapsed time includes the
                    // requests themselves.
                    if (pollWatch.Elapsed > _httpClient.Timeout)
                    {
                        Console.WriteLine("Report status polling timed out.");
                        break;
                    }
                    // Blocks the calling thread, still holding the lock, for 100 ms before the
                    // next poll.
                    Task.Delay(100).Wait();
                }
                catch (System.Exception ex)
                {
                    // Any exception, including a request timeout, ends polling with bOK false, so
                    // no download is tried.
                    Console.WriteLine(String.Format("Exception: {0}", ex.Message));
                    break;
                }
            }


            // Runs only after an "OK" status; download errors are logged and the path is still
            // returned.
            if (bOK)
            {
                Report_Progress(this, new ProgressEventArgs(ProgressEventArgs.ProgressType.Report, 80, "Report Downloading", true));
                try
                {
                    DownloadPdfFileFromServer(pdfUrl, reportFilePath).GetAwaiter().GetResult();
                }
                catch (System.Exception ex)
                {
                    Console.WriteLine(String.Format("Exception: {0}", ex.Message));
                }
            }

            return reportFilePath;
        }
    }

    /// <summary>
    /// Writes the whole body to reportFilePath, replacing any existing file. A non-success status
    /// or a write error is only logged, while a failure of the GET itself propagates to
    /// CreateReport.
    /// </summary>
    async Task DownloadPdfFileFromServer(string pdfUrl, string reportFilePath)
    {
        var response = await _httpClient.GetAsync(pdfUrl);
        if (response.IsSuccessStatusCode)
        {
            byte[] fileContents = await response.Content.ReadAsByteArrayAsync();
            try
            {
                System.IO.File.WriteAllBytes(reportFilePath, fileContents);
            }
            catch (System.IO.IOException ex)
            {
                Console.WriteLine(String.Format("IO Exception: {0}", ex.Message));
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(String.Format("Exception: {0}", ex.Message));
            }
        }
        else
        {
            Console.WriteLine($"Failed to download PDF. Status code: {response.StatusCode}");
        }
    }

    /// <summary>
    /// Goes by reason phrase, not status code: a success with "OK" gives "OK", with "Accepted"
    /// gives "Wait", and any other response gives "Fail". Request exceptions propagate to the
    /// polling loop.
    /// </summary>
    async Task<string> CheckReportStatusAsync(string url)
    {
        var response = await _httpClient.GetAsync(url);
        if (response.IsSuccessStatusCode)
        {
            if(response.ReasonPhrase == "OK")
            {
                return "OK";
            }
            else if (response.ReasonPhrase == "Accepted")
            {
                return "Wait";
            }
            return "Fail";
        }
        return "Fail";
    }


    /// <summary>
    /// A non-success status throws in EnsureSuccessStatusCode and becomes string.Empty here; other
    /// exceptions, such as a timeout, propagate to CreateReport's catch.
    /// </summary>
    async Task<string> PostAsync(string url, string jsonContent)
    {
        try
        {
            var response = await _httpClient.PostAsync(url, new StringContent(jsonContent, Encoding.UTF8, "application/json"));
            response.EnsureSuccessStatusCode();
            var responseContent = await response.Content.ReadAsStringAsync();
            return responseContent;
        }
        catch (HttpRequestException ex)
        {
            Console.WriteLine($"Error occurred: {ex.Message}");
            return string.Empty;
        }
    }

    /// <summary>
    /// Runs without the lock, the server or progress events: the JSON goes to DeserilizeReportData,
    /// and its result with "GroupReport" to CreatePDF. Returns empty only on an exception; if a
    /// lookup yields null or the result is not a MemoryStream, the path comes back with nothing
    /// written.
    /// </summary>
    public string CreateReport(string jsonContent, string destDirectory, string reportName)
    {        
        string strAppData = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Melrarex\MnReportServer\", "SVI3APDTMReportLib.dll");
        string reportFilePath = System.IO.Path.Combine(destDirectory, reportName + ".pdf");
        try
        {
            // LoadFrom throws when the file is missing, which the catch below turns into an empty
            // result.
            Assembly asm = Assembly.LoadFrom(strAppData);
            if (asm != null)
            {
                Type reportType = asm.GetType("ValveReportLibs.ValveReport");
                if (reportType != null)
                {
                    object reportInstance = Activator.CreateInstance(reportType);
                    if (reportInstance != null)
                    {
                        MethodInfo createMethod = reportType.GetMethod("CreatePDF");
                        MethodInfo deserilizeMethod = reportType.GetMethod("DeserilizeReportData");
                        if (createMethod != null && deserilizeMethod != null)
                        {
                            string reportType1 = "GroupReport";
                            object[] param1 = new object[1] { jsonContent };
                            // Exceptions thrown inside the invoked method arrive wrapped in
                            // TargetInvocationException and also reach the catch below.
                            object reportData = deserilizeMethod.Invoke(reportInstance, param1);
                            if (reportData != null)
                            {
                                object[] param2 = new object[2] { reportType1, reportData };
                                object result = createMethod.Invoke(reportInstance, param2);
                                if (result != null)
                                {
                                    var stream = result as System.IO.MemoryStream;
                                    if (stream != null)
                                    {
                                        byte[] bytes = stream.ToArray();
                                        System.IO.File.WriteAllBytes(reportFilePath, bytes);
                                    }
                                }
                            }
                        }
                    }
                }
            }                        
        }
        catch (Exception)
        {
            return string.Empty;
        }
        return reportFilePath;
    }
}
}
