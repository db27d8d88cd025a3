// Stand-in for ComponentOne C1Chart (C1.Win.C1Chart), outside code not served by any registry.
using System;
using System.Drawing;

namespace C1.Win.C1Chart
{
    /// <summary>
    /// An axis of the chart area: its title, range and grid lines. With AutoMin/AutoMax the
    /// range follows the data of the chart.
    /// </summary>
    public class Axis
    {
        private readonly C1Chart owner;
        private readonly bool isX;
        private double min;
        private double max;

        internal Axis(C1Chart owner, bool isX)
        {
            this.owner = owner;
            this.isX = isX;
            GridMajor = new ChartGridStyle();
            GridMinor = new ChartGridStyle();
            AutoMin = true;
            AutoMax = true;
            Text = string.Empty;
        }

        public string Text { get; set; }
        public ChartGridStyle GridMajor { get; private set; }
        public ChartGridStyle GridMinor { get; private set; }
        public bool AutoMin { get; set; }
        public bool AutoMax { get; set; }

        public double Min
        {
            get { return AutoMin ? DataRange().Item1 : min; }
            set
            {
                min = value;
                AutoMin = false;
                owner.Invalidate();
            }
        }

        public double Max
        {
            get { return AutoMax ? DataRange().Item2 : max; }
            set
            {
                max = value;
                AutoMax = false;
                owner.Invalidate();
            }
        }

        private Tuple<double, double> DataRange()
        {
            double low = double.MaxValue;
            double high = double.MinValue;
            foreach (ChartGroup group in owner.ChartGroups)
            {
                foreach (ChartDataSeries series in group.ChartData.SeriesList)
                {
                    foreach (PointF point in series.PointData.ToArray())
                    {
                        double v = isX ? point.X : point.Y;
                        if (double.IsNaN(v) || double.IsInfinity(v))
                        {
                            continue;
                        }
                        low = Math.Min(low, v);
                        high = Math.Max(high, v);
                    }
                }
            }
            if (low > high)
            {
                return Tuple.Create(0d, 100d);
            }
            if (low == high)
            {
                return Tuple.Create(low - 1, high + 1);
            }
            return Tuple.Create(low, high);
        }
    }
}
