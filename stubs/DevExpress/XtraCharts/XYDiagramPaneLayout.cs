// Stand-in for DevExpress.XtraCharts.XYDiagramPaneLayout (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class XYDiagramPaneLayout
    {
        public PaneLayoutDirection Direction { get; set; }
    }
}
