// Stand-in for DevExpress.XtraReports.Parameters.Orientation (DevExpress reporting suite, not served).
namespace DevExpress.XtraReports.Parameters
{
    public enum Orientation
    {
        Horizontal
    }
}
