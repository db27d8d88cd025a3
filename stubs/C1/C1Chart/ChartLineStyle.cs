// Stand-in for ComponentOne C1Chart (C1.Win.C1Chart), outside code not served by any registry.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace C1.Win.C1Chart
{
    public class ChartLineStyle
    {
        public ChartLineStyle()
        {
            Color = Color.Black;
            Thickness = 1;
            Pattern = LinePatternEnum.Solid;
            LineJoin = LineJoin.Miter;
        }

        public Color Color { get; set; }
        public int Thickness { get; set; }
        public LinePatternEnum Pattern { get; set; }
        public LineJoin LineJoin { get; set; }

        /// <summary>
        /// A pen for the style, or null when the pattern draws nothing.
        /// </summary>
        internal Pen CreatePen()
        {
            if (Pattern == LinePatternEnum.None || Thickness <= 0)
            {
                return null;
            }
            Pen pen = new Pen(Color, Thickness);
            pen.LineJoin = LineJoin;
            if (Pattern == LinePatternEnum.Dot)
            {
                pen.DashStyle = DashStyle.Dot;
            }
            return pen;
        }
    }
}
