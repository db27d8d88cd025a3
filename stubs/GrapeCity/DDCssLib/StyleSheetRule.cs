// Stand-in for GrapeCity ActiveReports (DDCssLib), outside code not served by any registry.
namespace DDCssLib
{
    /// <summary>A named style (CSS-like declarations) that may build on another named style; the controls draw with their own Style, so none is kept.</summary>
    public class StyleSheetRule
    {
        public StyleSheetRule(string declarations, string name) : this(declarations, name, null)
        {
        }

        public StyleSheetRule(string declarations, string name, string baseName)
        {
        }
    }
}
