// Stand-in for ComponentOne C1Chart (C1.Win.C1Chart), outside code not served by any registry.
using System;
using System.Collections;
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

        public int Length
        {
            get { return points.Count; }
        }

        public PointF this[int index]
        {
            get { return points[index]; }
        }

        /// <summary>
        /// Replaces the points by the given ones: PointF values or pairs of numbers.
        /// </summary>
        public void CopyDataIn(object data)
        {
            points.Clear();
            IEnumerable items = data as IEnumerable;
            if (items == null)
            {
                return;
            }
            foreach (object item in items)
            {
                if (item is PointF)
                {
                    points.Add((PointF)item);
                }
                else if (item is Point)
                {
                    points.Add((Point)item);
                }
                else
                {
                    float value = Convert.ToSingle(item);
                    points.Add(new PointF(points.Count, value));
                }
            }
        }

        public PointF[] ToArray()
        {
            return points.ToArray();
        }
    }
}
