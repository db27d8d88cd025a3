// Stand-in for DevExpress.XtraReports.Parameters.StaticListLookUpSettings (DevExpress reporting suite, not served).
namespace DevExpress.XtraReports.Parameters
{
    public class StaticListLookUpSettings : LookUpSettings
    {
        public System.Collections.Generic.List<LookUpValue> LookUpValues { get; } = new System.Collections.Generic.List<LookUpValue>();
    }
}
