// Stand-in for DevExpress.XtraPrinting.Drawing.ImageSource (DevExpress reporting suite, not served).
namespace DevExpress.XtraPrinting.Drawing
{
    /// <summary>An image given as the designer's serialized text; the stand-in draws no image, so it keeps none.</summary>
    public class ImageSource
    {
        public ImageSource(string format, string data) { }
    }
}
