namespace ValveReportLibs.ReportTemplates
{
    /// <summary>
    /// Sub-report of a nine-field configuration group (IV layout): FieldData1 to FieldData9 side by side in one row, each styled by the
    /// row's Styles entry of the same index. Even columns (names) are bold, odd columns (values) plain.
    /// </summary>
    public class GroupConfigIVSubReport : FieldRowSubReport
    {
        public GroupConfigIVSubReport() : base(9)
        {
        }
    }
}
