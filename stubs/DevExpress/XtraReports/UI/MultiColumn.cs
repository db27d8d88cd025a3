// Stand-in for DevExpress.XtraReports.UI.MultiColumn (DevExpress reporting suite, not served).
namespace DevExpress.XtraReports.UI
{
    public class MultiColumn
    {
        public MultiColumnMode Mode { get; set; }
    }
}
