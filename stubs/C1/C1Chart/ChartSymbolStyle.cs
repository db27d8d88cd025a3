// Stand-in for ComponentOne C1Chart (C1.Win.C1Chart), outside code not served by any registry.
using System.Drawing;

namespace C1.Win.C1Chart
{
    /// <summary>
    /// The point markers of a series; the project shows none, so they are not drawn.
    /// </summary>
    public class ChartSymbolStyle
    {
        public SymbolShapeEnum Shape { get; set; }
        public int Size { get; set; }
        public int OutlineWidth { get; set; }
        public Color Color { get; set; }
    }
}
