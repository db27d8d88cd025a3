// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Chart), outside code not served by any registry.
using System.Collections.ObjectModel;

namespace GrapeCity.ActiveReports.Chart
{
    /// <summary>The series of a chart.</summary>
    public class SeriesCollection : Collection<Series>
    {
        public void AddRange(Series[] series)
        {
            foreach (var s in series)
                Add(s);
        }
    }
}
