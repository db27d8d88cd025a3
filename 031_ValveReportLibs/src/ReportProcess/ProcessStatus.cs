/*
 * Lifecycle states of a report job. Created is the enum's default value.
 */
namespace ValveReportLibs.ReportProcess
{
    public enum ProcessStatus
    {
        Created,
        Processing,
        Failed,
        Completed
    }
}
