// Stand-in for DevExpress.XtraReports.UI.GroupHeaderBand (DevExpress reporting suite, not served).
namespace DevExpress.XtraReports.UI
{
    /// <summary>Printed before the rows of each group; the rows are sorted and grouped by GroupFields.</summary>
    public class GroupHeaderBand : GroupBand
    {
        public GroupFieldCollection GroupFields { get; } = new GroupFieldCollection();
    }
}
