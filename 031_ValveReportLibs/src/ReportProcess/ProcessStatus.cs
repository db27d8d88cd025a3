namespace ValveReportLibs.ReportProcess
{
    public enum ProcessStatus
    {
        Waiting,
        InProgress,
        Success,
        Fail,
        Completed
    }
}
