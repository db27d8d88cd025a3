// Stand-in for GrapeCity ActiveReports (DDCssLib), outside code not served by any registry.
namespace DDCssLib
{
    /// <summary>A named style (CSS-like declarations) that may build on another named style.</summary>
    public class StyleSheetRule
    {
        public StyleSheetRule(string declarations, string name) : this(declarations, name, null)
        {
        }

        public StyleSheetRule(string declarations, string name, string baseName)
        {
            Declarations = declarations;
            Name = name;
            BaseName = baseName;
        }

        public string Declarations { get; set; }
        public string Name { get; set; }
        public string BaseName { get; set; }
    }
}
