namespace ValveReportLibs.ReportTemplates
{
    /// <summary>
    /// Sub-report of a eight-field group (four name/value pairs): FieldData1 to FieldData8 side by side in one row, each styled by the
    /// row's Styles entry of the same index. Even columns (names) are bold, odd columns (values) plain.
    /// </summary>
    public class Group4SubReport : FieldRowSubReport
    {
        public Group4SubReport() : base(8)
        {
        }
    }
}
