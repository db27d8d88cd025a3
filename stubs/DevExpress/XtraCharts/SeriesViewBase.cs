// Stand-in for DevExpress.XtraCharts.SeriesViewBase (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class SeriesViewBase : System.ComponentModel.ISupportInitialize
    {
        /// <summary>Colour of the series; Empty takes the chart palette.</summary>
        public System.Drawing.Color Color { get; set; } = System.Drawing.Color.Empty;
        public void BeginInit() { }
        public void EndInit() { }
    }
}
