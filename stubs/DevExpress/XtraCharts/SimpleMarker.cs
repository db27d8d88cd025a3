// Stand-in for DevExpress.XtraCharts.SimpleMarker (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class SimpleMarker : MarkerBase
    {

    }
}
