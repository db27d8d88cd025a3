// Stand-in for the DevExpress report document builder state (DevExpress reporting suite, not served).
namespace DevExpress.XtraReports.UI
{
    /// <summary>What a control prints against: the report that owns it (parameters, default font) and the current data row.</summary>
    internal class RenderContext
    {
        public XtraReport Report;
        public object Row;
    }
}
