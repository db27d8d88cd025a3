namespace ValveReportLibs.EntityRequest
{
    /// <summary>
    /// 监控状态请求参数
    /// </summary>
    public class ReportMonitorRequestDTO
    {
        /// <summary>
        /// demo:629518c1-4823-40ed-8b7c-9f4239a9f504
        /// </summary>
        public string Id { get; set; } = "";
    }

  

}
