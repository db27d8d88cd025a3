// Stand-in for DevExpress.XtraCharts.RangeBase (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class RangeBase
    {
        /// <summary>A fixed bound, or null to take the bound from the data.</summary>
        public object MinValue { get; set; }
        public object MaxValue { get; set; }
    }
}
