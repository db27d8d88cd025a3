// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Chart), outside code not served by any registry.
using System;

namespace GrapeCity.ActiveReports.Chart
{
    /// <summary>Interactive options of the chart; they have no effect on the printed page.</summary>
    [Flags]
    public enum UIOptions
    {
        None = 0,
        HelpButton = 1,
        ShowToolTips = 2
    }
}
