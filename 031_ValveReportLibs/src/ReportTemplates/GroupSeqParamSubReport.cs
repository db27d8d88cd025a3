namespace ValveReportLibs.ReportTemplates
{
    /// <summary>
    /// Sub-report of a sequence parameter group (name, value): FieldData1 to FieldData2 side by side in one row, each styled by the
    /// row's Styles entry of the same index. Even columns (names) are bold, odd columns (values) plain.
    /// </summary>
    public class GroupSeqParamSubReport : FieldRowSubReport
    {
        public GroupSeqParamSubReport() : base(2)
        {
        }
    }
}
