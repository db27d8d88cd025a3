// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Chart), outside code not served by any registry.
using System.Collections.ObjectModel;

namespace GrapeCity.ActiveReports.Chart
{
    /// <summary>The legends of a chart.</summary>
    public class LegendCollection : Collection<Legend>
    {
        public void AddRange(Legend[] legends)
        {
            foreach (var legend in legends)
                Add(legend);
        }
    }
}
