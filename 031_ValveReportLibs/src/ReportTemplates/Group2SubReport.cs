namespace ValveReportLibs.ReportTemplates
{
    /// <summary>
    /// Sub-report of a four-field group (two name/value pairs): FieldData1 to FieldData4 side by side in one row, each styled by the
    /// row's Styles entry of the same index. Even columns (names) are bold, odd columns (values) plain.
    /// </summary>
    public class Group2SubReport : FieldRowSubReport
    {
        public Group2SubReport() : base(4)
        {
        }
    }
}
