// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Chart), outside code not served by any registry.
using System.Collections.ObjectModel;

namespace GrapeCity.ActiveReports.Chart
{
    /// <summary>The chart areas of a chart.</summary>
    public class ChartAreaCollection : Collection<ChartArea>
    {
        public void AddRange(ChartArea[] areas)
        {
            foreach (var area in areas)
                Add(area);
        }
    }
}
