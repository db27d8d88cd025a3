// Stand-in for DevExpress.XtraReports.Parameters.LookUpValue (DevExpress reporting suite, not served).
namespace DevExpress.XtraReports.Parameters
{
    public class LookUpValue
    {
        public LookUpValue(object value, string description) { Value = value; Description = description; }
        public object Value { get; }
        public string Description { get; }
    }
}
