// Stand-in for ComponentOne C1Chart (C1.Win.C1Chart), outside code not served by any registry.
namespace C1.Win.C1Chart
{
    public class ChartData
    {
        public ChartData()
        {
            SeriesList = new ChartDataSeriesCollection();
        }

        public ChartDataSeriesCollection SeriesList { get; private set; }

        public ChartDataSeries this[int index]
        {
            get { return SeriesList[index]; }
        }
    }
}
