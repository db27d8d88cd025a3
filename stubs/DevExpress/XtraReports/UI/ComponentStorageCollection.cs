// Stand-in for DevExpress.XtraReports.UI.ComponentStorageCollection (DevExpress reporting suite, not served).
namespace DevExpress.XtraReports.UI
{
    public class ComponentStorageCollection : System.Collections.Generic.List<System.ComponentModel.IComponent>
    {
    }
}
