namespace ValveReportLibs.ReportTemplates
{
    /// <summary>
    /// Sub-report of a nine-field configuration group: FieldData1 to FieldData9 side by side in one row, each styled by the
    /// row's Styles entry of the same index. Even columns (names) are bold, odd columns (values) plain.
    /// </summary>
    public class GroupConfig4SubReport : FieldRowSubReport
    {
        public GroupConfig4SubReport() : base(9)
        {
        }
    }
}
