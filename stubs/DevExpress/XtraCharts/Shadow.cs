// Stand-in for DevExpress.XtraCharts.Shadow (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class Shadow
    {
        public int Size { get; set; }
    }
}
