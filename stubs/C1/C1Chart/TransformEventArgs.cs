// Stand-in for ComponentOne C1Chart (C1.Win.C1Chart), outside code not served by any registry.
using System;

namespace C1.Win.C1Chart
{
    /// <summary>
    /// Tells the new axis range after the user zoomed the chart.
    /// </summary>
    public class TransformEventArgs : EventArgs
    {
        public TransformEventArgs(double minX, double maxX, double minY, double maxY)
        {
            MinX = minX;
            MaxX = maxX;
            MinY = minY;
            MaxY = maxY;
        }

        public double MinX { get; private set; }
        public double MaxX { get; private set; }
        public double MinY { get; private set; }
        public double MaxY { get; private set; }
    }
}
