// Stand-in for ComponentOne C1Chart (C1.Win.C1Chart), outside code not served by any registry.
namespace C1.Win.C1Chart
{
    /// <summary>
    /// Whether the user may zoom the chart with the mouse wheel.
    /// </summary>
    public class Interaction
    {
        public bool Enabled { get; set; }
    }
}
