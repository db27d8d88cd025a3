// Stand-in for DevExpress.XtraCharts.SeriesLabelBase (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class SeriesLabelBase : System.ComponentModel.ISupportInitialize
    {
        public System.Drawing.Color BackColor { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
