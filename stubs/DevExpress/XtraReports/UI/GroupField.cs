// Stand-in for DevExpress.XtraReports.UI.GroupField (DevExpress reporting suite, not served).
namespace DevExpress.XtraReports.UI
{
    public class GroupField
    {
        public GroupField(string fieldName, XRColumnSortOrder sortOrder) { FieldName = fieldName; SortOrder = sortOrder; }
        public string FieldName { get; }
        public XRColumnSortOrder SortOrder { get; }
    }
}
