// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Chart), outside code not served by any registry.
using System.Collections.ObjectModel;

namespace GrapeCity.ActiveReports.Chart
{
    /// <summary>The points of a series in the order added.</summary>
    public class DataPointCollection : Collection<DataPoint>
    {
        public DataPoint AddXY(double x, double y)
        {
            var point = new DataPoint(x, y);
            Add(point);
            return point;
        }
    }
}
