// Stand-in for ComponentOne C1Chart (C1.Win.C1Chart), outside code not served by any registry.
namespace C1.Win.C1Chart
{
    public class ChartDataSeries
    {
        public ChartDataSeries()
        {
            LineStyle = new ChartLineStyle();
            SymbolStyle = new ChartSymbolStyle();
            PointData = new ChartDataArray();
            FitType = FitTypeEnum.Line;
            LegendEntry = true;
            Label = string.Empty;
        }

        public string Label { get; set; }
        public FitTypeEnum FitType { get; set; }
        public ChartDataArray PointData { get; private set; }
        public ChartLineStyle LineStyle { get; private set; }
        public ChartSymbolStyle SymbolStyle { get; private set; }
        public bool LegendEntry { get; set; }
    }
}
