// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Export), outside code not served by any registry.
using System;
using System.IO;
using System.Linq;
using PdfSharp.Fonts;

namespace GrapeCity.ActiveReports.Export
{
    /// <summary>
    /// Font files for the PDF writer: serif families (Times, Cambria, Georgia, ...) map to DejaVu Serif, all others to
    /// DejaVu Sans, in regular, bold, oblique and bold oblique, read from the system font folders (fonts-dejavu-core has the regular and bold faces, fonts-dejavu-extra the slanted ones).
    /// </summary>
    internal class SystemFontResolver : IFontResolver
    {
        private static readonly string[] FontDirs = { "/usr/share/fonts", "/usr/local/share/fonts", Environment.GetFolderPath(Environment.SpecialFolder.Fonts) };
        private static readonly string[] SerifFamilies = { "times", "cambria", "georgia", "garamond", "serif" };

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            string family = (familyName ?? "").ToLowerInvariant();
            bool serif = SerifFamilies.Any(s => family.Contains(s)) && !family.Contains("sans");
            string face = (serif ? "DejaVuSerif" : "DejaVuSans") + (isBold && isItalic ? (serif ? "-BoldItalic" : "-BoldOblique") : isBold ? "-Bold" : isItalic ? (serif ? "-Italic" : "-Oblique") : "");
            return new FontResolverInfo(face);
        }

        /// <summary>The face's file; where the styled face is not installed, the family's regular face, then DejaVu Sans.</summary>
        public byte[] GetFont(string faceName)
        {
            string family = faceName.Split('-')[0];
            foreach (var name in new[] { faceName, family, "DejaVuSans" })
            {
                foreach (var dir in FontDirs.Where(d => !string.IsNullOrEmpty(d) && Directory.Exists(d)))
                {
                    var file = Directory.EnumerateFiles(dir, name + ".ttf", SearchOption.AllDirectories).FirstOrDefault();
                    if (file != null) return File.ReadAllBytes(file);
                }
            }
            throw new FileNotFoundException("Font " + faceName + ".ttf not found; install the DejaVu fonts (fonts-dejavu-core).");
        }
    }
}
