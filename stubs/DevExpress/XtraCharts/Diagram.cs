// Stand-in for DevExpress.XtraCharts.Diagram (DevExpress reporting suite, not served).
namespace DevExpress.XtraCharts
{
    public class Diagram : System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}
