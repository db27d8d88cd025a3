// Stand-in for ComponentOne C1Chart (C1.Win.C1Chart), outside code not served by any registry.
namespace C1.Win.C1Chart
{
    /// <summary>
    /// The grid lines of an axis; a line style that can be switched off.
    /// </summary>
    public class ChartGridStyle : ChartLineStyle
    {
        public ChartGridStyle()
        {
            Pattern = LinePatternEnum.Dot;
        }

        public bool Visible { get; set; }
    }
}
