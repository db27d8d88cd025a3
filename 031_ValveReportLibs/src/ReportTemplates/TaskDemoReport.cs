namespace ValveReportLibs.ReportTemplates
{
    /// <summary>
    /// The report of a "task" request (a sequencer task run): its groups are laid out as the group
    /// report lays them out, since CreatePDF renders group reports.
    /// </summary>
    public class TaskDemoReport : GroupReport
    {
    }
}
