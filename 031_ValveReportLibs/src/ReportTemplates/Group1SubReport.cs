namespace ValveReportLibs.ReportTemplates
{
    /// <summary>
    /// Sub-report of a two-field group (name, value): FieldData1 to FieldData2 side by side in one row, each styled by the
    /// row's Styles entry of the same index. Even columns (names) are bold, odd columns (values) plain.
    /// </summary>
    public class Group1SubReport : FieldRowSubReport
    {
        public Group1SubReport() : base(2)
        {
        }
    }
}
