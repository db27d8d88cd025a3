// Stand-in for DevExpress.XtraReports.Parameters.ParameterCollection (DevExpress reporting suite, not served).
namespace DevExpress.XtraReports.Parameters
{
    /// <summary>The parameters of a report; the name indexer gives null for an unknown name.</summary>
    public class ParameterCollection : System.Collections.Generic.List<Parameter>
    {
        public Parameter this[string name] => Find(p => p.Name == name);
    }
}
