/*
 * Plain data holder for a report identifier and the page footer text.
 */
using System.Security.Claims;
using Newtonsoft.Json.Serialization;

namespace ValveReportLibs
{
    public class BaseRequestDTO
    {
        

        public string ReportId { get; set; }
        public string PageFooter { get; set; }

    }
}
