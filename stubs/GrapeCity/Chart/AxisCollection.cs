// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Chart), outside code not served by any registry.
using System.Collections.ObjectModel;

namespace GrapeCity.ActiveReports.Chart
{
    /// <summary>Axes of a chart area: [0] X, [1] secondary X, [2] Y, [3] secondary Y, [4] Z.</summary>
    public class AxisCollection : Collection<AxisBase>
    {
        public void AddRange(AxisBase[] axes)
        {
            foreach (var axis in axes)
                Add(axis);
        }
    }
}
