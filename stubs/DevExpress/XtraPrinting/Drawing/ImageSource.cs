// Stand-in for DevExpress.XtraPrinting.Drawing.ImageSource (DevExpress reporting suite, not served).
namespace DevExpress.XtraPrinting.Drawing
{
    /// <summary>An image kept as the designer's serialized text.</summary>
    public class ImageSource
    {
        public ImageSource(string format, string data) { Format = format; Data = data; }
        public string Format { get; }
        public string Data { get; }
    }
}
