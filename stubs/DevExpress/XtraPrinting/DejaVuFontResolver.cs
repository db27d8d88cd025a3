// Stand-in for the DevExpress font engine (DevExpress reporting suite, not served): maps every requested family to the DejaVu Sans faces installed on the machine.
using System;
using System.IO;
using System.Linq;
using PdfSharp.Fonts;

namespace DevExpress.XtraPrinting
{
    /// <summary>Resolves any font family to DejaVu Sans (regular, bold, oblique, bold oblique) from the system font folders.</summary>
    internal class DejaVuFontResolver : IFontResolver
    {
        private static readonly string[] FontDirs = { "/usr/share/fonts", "/usr/local/share/fonts", Environment.GetFolderPath(Environment.SpecialFolder.Fonts) };

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            string face = "DejaVuSans" + (isBold && isItalic ? "-BoldOblique" : isBold ? "-Bold" : isItalic ? "-Oblique" : "");
            return new FontResolverInfo(face);
        }

        public byte[] GetFont(string faceName)
        {
            foreach (var dir in FontDirs.Where(d => !string.IsNullOrEmpty(d) && Directory.Exists(d)))
            {
                var file = Directory.EnumerateFiles(dir, faceName + ".ttf", SearchOption.AllDirectories).FirstOrDefault();
                if (file != null) return File.ReadAllBytes(file);
            }
            throw new FileNotFoundException("Font " + faceName + ".ttf not found; install the DejaVu fonts (fonts-dejavu-core).");
        }
    }
}
