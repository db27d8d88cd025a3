namespace ValveReportLibs.ReportTemplates
{
    /// <summary>
    /// Sub-report of a six-field group (three name/value pairs): FieldData1 to FieldData6 side by side in one row, each styled by the
    /// row's Styles entry of the same index. Even columns (names) are bold, odd columns (values) plain.
    /// </summary>
    public class Group3SubReport : FieldRowSubReport
    {
        public Group3SubReport() : base(6)
        {
        }
    }
}
