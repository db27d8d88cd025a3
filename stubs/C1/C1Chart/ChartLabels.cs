// Stand-in for ComponentOne C1Chart (C1.Win.C1Chart), outside code not served by any registry.
namespace C1.Win.C1Chart
{
    public class ChartLabels
    {
        public ChartLabels()
        {
            LabelsCollection = new ChartLabelsCollection();
        }

        public ChartLabelsCollection LabelsCollection { get; private set; }
    }
}
