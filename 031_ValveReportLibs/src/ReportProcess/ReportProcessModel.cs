/*
 * Holds one report's generation state as stored in the cached list and the JSON file.
 */
namespace ValveReportLibs.ReportProcess
{
    /// <summary>缓存的报表生成状态信息。</summary>
    public class ReportProcessModel
    {

        /// <summary>
        /// ReportProcessHandler finds entries by ReportId. CreateTime defaults to local time at
        /// construction and drives the 24-hour expiry.
        /// </summary>
        public string? Id { get; set; }
        /// <summary>报表ID（Excel表名）。</summary>
        public string? ReportId { get; set; }

        /// <summary>报表名称。</summary>
        public string? ReportName { get; set; }

        /// <summary>报表路径。</summary>
        public string? ReportPath { get; set; }

        /// <summary>报表生成状态。</summary>
        public ProcessStatus Status { get; set; }

        /// <summary>处理百分比。</summary>
        public int Precent { get; set; }

        /// <summary>创建时间。</summary>
        public DateTime CreateTime { get; set; }=DateTime.Now;
    }
}
