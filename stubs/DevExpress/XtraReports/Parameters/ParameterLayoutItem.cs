// Stand-in for DevExpress.XtraReports.Parameters.ParameterLayoutItem (DevExpress reporting suite, not served).
namespace DevExpress.XtraReports.Parameters
{
    public class ParameterLayoutItem : ParameterPanelLayoutItem
    {
        public ParameterLayoutItem(Parameter parameter, Orientation orientation) { Parameter = parameter; Orientation = orientation; }
        public Parameter Parameter { get; }
        public Orientation Orientation { get; }
    }
}
