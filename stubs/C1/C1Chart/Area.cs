// Stand-in for ComponentOne C1Chart (C1.Win.C1Chart), outside code not served by any registry.
namespace C1.Win.C1Chart
{
    /// <summary>
    /// The plot area of the chart with its two axes.
    /// </summary>
    public class Area
    {
        internal Area(C1Chart owner)
        {
            AxisX = new Axis(owner, true);
            AxisY = new Axis(owner, false);
            Style = new Style();
            Visible = true;
        }

        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
        public Style Style { get; private set; }
        public bool Visible { get; set; }
    }
}
