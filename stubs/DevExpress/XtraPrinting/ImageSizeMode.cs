// Stand-in for DevExpress.XtraPrinting.ImageSizeMode (DevExpress reporting suite, not served).
namespace DevExpress.XtraPrinting
{
    public enum ImageSizeMode
    {
        Normal,
        ZoomImage
    }
}
