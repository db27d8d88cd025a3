// Stand-in for DevExpress.XtraCharts.ScaleType (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public enum ScaleType
    {
        Qualitative,
        Numerical,
        DateTime,
        Auto
    }
}
