/*
 * Progress record for one report job, stored and looked up by Key through IReportProcessHandler.
 */
namespace ValveReportLibs.ReportProcess
{
    public class ReportProcessModel
    {
        public string Key { get; set; }
        public string Message { get; set; }
        public int Percentage { get; set; }
        public ProcessStatus Status { get; set; }
    }
}
