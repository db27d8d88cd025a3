// Stand-in for ComponentOne C1Chart (C1.Win.C1Chart), outside code not served by any registry.
using System.Collections.ObjectModel;

namespace C1.Win.C1Chart
{
    public class ChartDataSeriesCollection : Collection<ChartDataSeries>
    {
    }
}
