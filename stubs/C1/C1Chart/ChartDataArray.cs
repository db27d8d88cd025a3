// Stand-in for ComponentOne C1Chart (C1.Win.C1Chart), outside code not served by any registry.
using System.Collections.Generic;
using System.Drawing;

namespace C1.Win.C1Chart
{
    /// <summary>
    /// The points of a series.
    /// </summary>
    public class ChartDataArray
    {
        private readonly List<PointF> points = new List<PointF>();

        /// <summary>
        /// Replaces the points by the given PointF values.
        /// </summary>
        public void CopyDataIn(object data)
        {
            points.Clear();
            IEnumerable<PointF> items = data as IEnumerable<PointF>;
            if (items != null)
            {
                points.AddRange(items);
            }
        }

        internal PointF[] ToArray()
        {
            return points.ToArray();
        }
    }
}
