// Stand-in for DevExpress.XtraReports.Parameters.LookUpValue (DevExpress reporting suite, not served).
namespace DevExpress.XtraReports.Parameters
{
    public class LookUpValue
    {
        /// <summary>The stand-in offers no parameter panel, so the value and its description are not kept.</summary>
        public LookUpValue(object value, string description) { }
    }
}
