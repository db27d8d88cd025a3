// Stand-in for DevExpress.XtraReports.UI.ExpressionBindingCollection (DevExpress reporting suite, not served).
namespace DevExpress.XtraReports.UI
{
    public class ExpressionBindingCollection : System.Collections.Generic.List<ExpressionBinding>
    {
    }
}
