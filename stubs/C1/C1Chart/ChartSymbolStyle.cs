// Stand-in for ComponentOne C1Chart (C1.Win.C1Chart), outside code not served by any registry.
using System.Drawing;

namespace C1.Win.C1Chart
{
    public class ChartSymbolStyle
    {
        public ChartSymbolStyle()
        {
            Shape = SymbolShapeEnum.Dot;
            Size = 5;
            OutlineWidth = 1;
            Color = Color.Black;
        }

        public SymbolShapeEnum Shape { get; set; }
        public int Size { get; set; }
        public int OutlineWidth { get; set; }
        public Color Color { get; set; }
    }
}
