// Stand-in for ComponentOne C1Chart (C1.Win.C1Chart), outside code not served by any registry.
using System;
using System.Drawing;

namespace C1.Win.C1Chart
{
    /// <summary>
    /// A group of series drawn on the chart area.
    /// </summary>
    public class ChartGroup
    {
        private readonly C1Chart owner;

        internal ChartGroup(C1Chart owner)
        {
            this.owner = owner;
            ChartData = new ChartData();
            ChartType = Chart2DTypeEnum.XYPlot;
        }

        public Chart2DTypeEnum ChartType { get; set; }
        public ChartData ChartData { get; private set; }

        /// <summary>
        /// Finds the series whose line passes nearest to the client point (x, y) and its distance
        /// in pixels.
        /// Returns false when the group has no points.
        /// </summary>
        public bool CoordToSeriesIndex(int x, int y, PlotElementEnum element, ref int seriesIndex, ref int distance)
        {
            double best = double.MaxValue;
            int bestIndex = -1;
            for (int s = 0; s < ChartData.SeriesList.Count; s++)
            {
                PointF[] points = owner.ToClient(ChartData.SeriesList[s].PointData.ToArray());
                for (int i = 0; i < points.Length; i++)
                {
                    double d;
                    if (i + 1 < points.Length)
                    {
                        d = SegmentDistance(x, y, points[i], points[i + 1]);
                    }
                    else
                    {
                        d = Math.Sqrt((points[i].X - x) * (points[i].X - x) + (points[i].Y - y) * (points[i].Y - y));
                    }
                    if (d < best)
                    {
                        best = d;
                        bestIndex = s;
                    }
                }
            }
            if (bestIndex < 0)
            {
                return false;
            }
            seriesIndex = bestIndex;
            distance = (int)Math.Round(best);
            return true;
        }

        private static double SegmentDistance(double x, double y, PointF a, PointF b)
        {
            double dx = b.X - a.X;
            double dy = b.Y - a.Y;
            double lengthSquared = dx * dx + dy * dy;
            double t = lengthSquared == 0 ? 0 : ((x - a.X) * dx + (y - a.Y) * dy) / lengthSquared;
            t = Math.Max(0, Math.Min(1, t));
            double px = a.X + t * dx - x;
            double py = a.Y + t * dy - y;
            return Math.Sqrt(px * px + py * py);
        }
    }
}
