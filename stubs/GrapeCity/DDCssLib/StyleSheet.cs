// Stand-in for GrapeCity ActiveReports (DDCssLib), outside code not served by any registry.
using System.Collections.ObjectModel;

namespace DDCssLib
{
    /// <summary>The named styles of a report.</summary>
    public class StyleSheet : Collection<StyleSheetRule>
    {
    }
}
