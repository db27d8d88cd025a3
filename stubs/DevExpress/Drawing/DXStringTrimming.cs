// Stand-in for DevExpress.Drawing.DXStringTrimming (DevExpress reporting suite, not served).
namespace DevExpress.Drawing
{
    public enum DXStringTrimming
    {
        None
    }
}
