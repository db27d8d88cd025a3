// Stand-in for DevExpress.XtraReports.UI.XRSubreport (DevExpress reporting suite, not served).
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>Prints another report inline at its location, after passing it the bound parameter values.</summary>
    public class XRSubreport : XRControl
    {
        public XtraReport ReportSource { get; set; }
        public System.Collections.Generic.List<ParameterBinding> ParameterBindings { get; } = new System.Collections.Generic.List<ParameterBinding>();

        internal override RenderBlock Render(RenderContext ctx)
        {
            if (ReportSource == null) return null;
            foreach (var binding in ParameterBindings)
            {
                var target = ReportSource.Parameters[binding.ParameterName];
                if (target != null) target.Value = binding.Parameter?.Value;
            }
            return ReportSource.RenderInline();
        }
    }
}
