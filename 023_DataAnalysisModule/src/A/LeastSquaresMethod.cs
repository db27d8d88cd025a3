/*
 * Fits a straight line y = a + bx to a set of points by least squares. The constructor copies the
 * points and accumulates the sums of X, Y, XY, X² and Y² once. Calculate then derives slope and
 * intercept from those stored sums. It uses either the normal equations or, when normalEquations
 * is false, the correlation coefficient and the two sample standard deviations, which the private
 * helpers also compute from the sums. Because the points are copied, later changes to the caller's
 * list do not affect the result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace A
{
    #region 最小二乘法

    /// <summary>
    /// 最小二乘法计算直线 y = a + bx 的斜率和截距。
    /// 不使用正规方程时，斜率由相关系数和标准差求得；
    /// X的标准差为0时，使用0.001代替。
    /// </summary>
    internal class LeastSquaresMethod
    {
        /// <summary>
        /// Filled once by ComputeSums in the constructor and never changed, so every call to
        /// Calculate works from the same totals.
        /// </summary>
        private readonly double sumX;
        private readonly double sumY;
        private readonly double sumXY;
        private readonly double sumXX;
        private readonly double sumYY;
        private readonly bool useNormalEquations;
        private readonly List<PointF> points;

        public LeastSquaresMethod(List<PointF> pointList, bool normalEquations = true)
        {
            // Copying the points keeps the stored sums consistent with Count even if the caller's
            // list changes later; a null pointList throws here.
            this.points = new List<PointF>();
            for (int i = 0; i < pointList.Count; i++)
            {
                this.points.Add(pointList[i]);
            }
            this.useNormalEquations = normalEquations;
            // Readonly fields can be passed as out arguments only inside a constructor, so the
            // sums are computed here rather than on first use.
            this.ComputeSums(out this.sumX, out this.sumY, out this.sumXY, out this.sumXX, out this.sumYY);
        }

        /// <summary>
        /// The sum of the X values.
        /// </summary>
        public double SumX
        {
            get { return this.sumX; }
        }

        /// <summary>
        /// The number of points.
        /// </summary>
        public int Count
        {
            get { return this.points.Count; }
        }

        /// <summary>
        /// 计算斜率和截距
        /// </summary>
        /// <param name="slope">斜率系数b</param>
        /// <param name="intercept">y轴系数a</param>
        public void Calculate(out double slope, out double intercept)
        {
            int count = this.points.Count;
            // An empty set gives a slope and intercept of zero instead of dividing by a zero
            // count.
            if (count <= 0)
            {
                slope = 0.0;
                intercept = 0.0;
            }
            else if (this.useNormalEquations)
            {
                // Example for the points (0,1), (1,3) and (2,5): n = 3, ΣX = 3, ΣY = 9, ΣXY = 13
                // and ΣX² = 5. The slope is (39 − 27) / (15 − 9) = 2 and the intercept is (45 −
                // 39) / 6 = 1.
                slope = ((count * this.sumXY) - (this.sumX * this.sumY)) / ((count * this.sumXX) - (this.sumX * this.sumX));
                intercept = ((this.sumY * this.sumXX) - (this.sumX * this.sumXY)) / ((count * this.sumXX) - (this.sumX * this.sumX));
            }
            else
            {
                double stdDevX = this.StandardDeviationX();
                double stdDevY = this.StandardDeviationY();
                double correlation = this.CorrelationCoefficient();
                if (stdDevX == 0.0)
                {
                    stdDevX = 0.001;
                }
                slope = correlation * stdDevY / stdDevX;
                // The intercept is mean Y minus slope times mean X. For the example points with
                // slope 2 this is (9 − 3·2) / 3 = 1, the same as the normal-equation branch.
                intercept = (this.sumY - (this.sumX * slope)) / ((double)count);
            }
        }
        private void ComputeSums(out double totalX, out double totalY, out double totalXY, out double totalXX, out double totalYY)
        {
            int count = this.points.Count;
            totalX = 0.0;
            totalY = 0.0;
            totalXY = 0.0;
            totalXX = 0.0;
            totalYY = 0.0;
            for (int i = 0; i < count; i++)
            {
                PointF point = this.points[i];
                totalX += point.X;
                totalY += point.Y;
                totalXY += point.X * point.Y;
                totalXX += point.X * point.X;
                totalYY += point.Y * point.Y;
            }
        }

        private double StandardDeviationX()
        {
            int count = this.points.Count;
            if (count <= 0)
            {
                return 0.0;
            }
            // This is the sample standard deviation from the stored sums: (nΣx² − (Σx)²) / n
            // equals Σ(x − mean)², and dividing by n − 1 gives the sample variance. For X = 0, 1,
            // 2 it is (15 − 9) / 3 / 2 = 1, so the result is 1.
            return Math.Sqrt((((count * this.sumXX) - (this.sumX * this.sumX)) / ((double)count)) / ((double)(count - 1)));
        }

        private double StandardDeviationY()
        {
            int count = this.points.Count;
            if (count <= 0)
            {
                return 0.0;
            }
            return Math.Sqrt((((count * this.sumYY) - (this.sumY * this.sumY)) / ((double)count)) / ((double)(count - 1)));
        }

        private double CorrelationCoefficient()
        {
            int count = this.points.Count;
            if (count <= 0)
            {
                return 0.0;
            }
            double num2 = 0.0;
            num2 = (count * this.sumXY) - (this.sumX * this.sumY);
            // The Pearson coefficient is nΣxy − ΣxΣy over the root of the two matching variance
            // terms; for the example points it is 12 / √(6·24) = 1. When X or Y is constant the
            // root is zero and 0 is returned, so the correlation branch of Calculate gives slope 0
            // and intercept mean Y.
            double d = Math.Sqrt(((count * this.sumXX) - (this.sumX * this.sumX)) * ((count * this.sumYY) - (this.sumY * this.sumY)));
            if (d != 0.0)
            {
                num2 /= d;
                return num2;
            }
            num2 = 0.0;
            return num2;
        }
    }
    #endregion
}
