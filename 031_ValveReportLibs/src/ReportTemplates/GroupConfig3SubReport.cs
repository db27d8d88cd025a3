namespace ValveReportLibs.ReportTemplates
{
    /// <summary>
    /// Sub-report of a seven-field configuration group: FieldData1 to FieldData7 side by side in one row, each styled by the
    /// row's Styles entry of the same index. Even columns (names) are bold, odd columns (values) plain.
    /// </summary>
    public class GroupConfig3SubReport : FieldRowSubReport
    {
        public GroupConfig3SubReport() : base(7)
        {
        }
    }
}
