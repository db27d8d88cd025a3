// Stand-in for DevExpress.XtraReports.Parameters.LookUpSettings (DevExpress reporting suite, not served).
namespace DevExpress.XtraReports.Parameters
{
    /// <summary>Where a parameter's allowed values come from.</summary>
    public class LookUpSettings
    {

    }
}
