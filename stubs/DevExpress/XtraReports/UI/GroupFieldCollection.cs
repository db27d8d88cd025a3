// Stand-in for DevExpress.XtraReports.UI.GroupFieldCollection (DevExpress reporting suite, not served).
namespace DevExpress.XtraReports.UI
{
    public class GroupFieldCollection : System.Collections.Generic.List<GroupField>
    {
    }
}
