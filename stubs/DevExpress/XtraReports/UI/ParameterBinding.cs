// Stand-in for DevExpress.XtraReports.UI.ParameterBinding (DevExpress reporting suite, not served).
namespace DevExpress.XtraReports.UI
{
    public class ParameterBinding
    {
        public ParameterBinding(string parameterName, DevExpress.XtraReports.Parameters.Parameter parameter) { ParameterName = parameterName; Parameter = parameter; }
        /// <summary>Name of the subreport's parameter that receives Parameter's value.</summary>
        public string ParameterName { get; }
        public DevExpress.XtraReports.Parameters.Parameter Parameter { get; }
    }
}
