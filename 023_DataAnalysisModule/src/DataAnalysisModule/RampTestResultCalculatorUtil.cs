/*
 * Compares two ramp-test scan lines, each a flat float array of x,y pairs such as
 * {x0,y0,x1,y1,...}, where the second line is expected to run in the opposite x direction. The
 * pre-compute methods align the lines so their points can be paired, either by resampling line2 at
 * line1's x values or by nearest-x matching. The compute methods turn paired lines into hysteresis
 * and linearity figures, each returned as a three-element array ordered max, min, average. Where
 * direction matters, it is read from the first and last x of line1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DataAnalysisInterface;
using hv;

namespace DataAnalysisModule
{
    /// <summary>
    /// helper class for ramp test related calculations.
    /// </summary>
    public class RampTestResultCalculatorUtil
    {
        /// <summary>
        /// Slope magnitude below which ComputeHysteresisEx treats a fit as flat at the end value.
        /// </summary>
        public readonly static float SIG_PRESION = 0.01f;

        /// <summary>
        /// judge whether the line is up
        /// </summary>
        public static bool IsUp(float[] line)
        {
            // Compares the first x (index 0) with the last x (index Length-2); equal x gives
            // false, and fewer than two elements throws.
            float start = line[0];
            float end =  line[line.Length - 2];

            return end > start;
        }

        /// <summary>
        /// calculate the ramp error
        /// </summary>
        /// <returns> return the max, min, average error </returns>
        public static float[] CalError(float[] points)
        {
            // max can start at 0 because every error is absolute; min starts at MaxValue so the
            // first pair replaces it. An empty array leaves both unchanged and the average is 0/0,
            // which is NaN.
            float max = 0.0f;
            float min = float.MaxValue;
            double sum = 0.0;

            // A trailing odd element is ignored. Example: {1,1.5, 2,1.8} gives errors 0.5 and 0.2,
            // so max is 0.5, min 0.2 and average 0.35.
            int count = points.Length / 2;
            for (int i = 0; i + 1 < points.Length; i += 2)
            {
                float p = points[i];
                float error = Math.Abs(points[i + 1] - p);
                
                //max
                if (error > max)
                {
                    max = error;
                }

                if (error < min)
                {
                    min = error;
                }

                sum += error;
            }

            return new float[] { max, min, (float)(sum / count) };
        }

        /// <summary>
        /// Returns a new array with the pair order reversed and each x kept ahead of its y, so
        /// {1,2, 3,4} becomes {3,4, 1,2}; with an odd length the last output slot stays 0.
        /// </summary>
        static float[] ReversedLine(float[] line)
        {
            float[] output = new float[line.Length];

            int count = line.Length / 2;
            for (int i = 0; i < count; ++i)
            {
                output[(count - i - 1) * 2] = line[2 * i];
                output[(count - i - 1) * 2 + 1] = line[2 * i + 1];
            }

            return output;
        }

        /// <summary>
        /// pre-compute the ramp test for only up / only down
        /// note that even if our instrument begins with down scan, we need to treat it as
        /// only up arming, since we calculate with the two directed arming points
        /// </summary>
        public static void PreComputeRampTestForSVI1K(float[] line1, float[] line2, out float[] outline1, out float[] outline2)
        {
            // After one of these reversals both lines run in increasing x, provided they started
            // in opposite directions. The reversed copies are new arrays, so the caller's arrays
            // are unchanged.
            bool isUp = RampTestResultCalculatorUtil.IsUp(line1);
            if (isUp)
            {
                line2 = ReversedLine(line2);
            }
            else
            {
                line1 = ReversedLine(line1);
            }
            
            // Trims line1 to line2's x range so every kept point can be interpolated: start skips
            // leading points below line2's first x, and last drops trailing points above its last
            // x. Example: line1 x {0,10,20,30} against line2 x from 5 to 25 gives start 1 and last
            // 2. If no point qualifies, both outputs are empty.
            int start = 0;
            int end = line1.Length / 2;

            int line2_len = line2.Length / 2;
            if (line1[0] < line2[0])
            {
                for (; start < end; ++start)
                {
                    if (line1[2 * start] >= line2[0])
                    {
                        break;
                    }
                }
            }

            int last = end - 1;
            if (line1[2 * (end - 1)] > line2[2 * (line2_len - 1)])
            {
                for (; last >= 0; --last)
                {
                    if (line1[2 * last] <= line2[2 * (line2_len - 1)])
                    {
                        break;
                    }
                }
            }

            // listOutLine1 and listOutLine1Y both collect line1's x. The first pairs with the
            // resampled line2 y values for outline2; the second pairs with line1's own y values
            // for outline1.
            List<float> listOutLine1 = new List<float>();
            List<float> listOutLine2 = new List<float>();
            List<float> listOutLine1Y = new List<float>();
            List<float> listOutLine2Y = new List<float>();
            for (int i = start; i <= last; ++i)
            {
                float x = line1[2 * i];
                listOutLine1.Add(x);
                listOutLine1Y.Add(x);
                listOutLine2Y.Add(line1[2 * i + 1]);

                // j is the first line2 point at or above x. The point before it lies below x, so
                // the slope's denominator is never zero.
                int j = 0;
                for (; j < line2_len; ++j)
                {
                    if (line2[j * 2] >= x)
                    {
                        break;
                    }
                }

                // Interpolates on the segment from point j-1 to point j. Example: (10,20)-(20,40)
                // at x 15 gives k 2, b 0 and y 30. When j is 0, trimming makes x equal line2's
                // first x, so its y is used directly.
                if (j > 0)
                {
                    //calculate the yout
                    float k = (line2[2 * j + 1] - line2[2 * (j - 1) + 1]) / (line2[2 * j] - line2[2 * (j - 1)]);
                    float b = line2[2 * j + 1] - k * line2[2 * j];
                    float yout = k * x + b;
                    listOutLine2.Add(yout);
                }
                else
                {
                    listOutLine2.Add(line2[2 * j + 1]);
                }


            }

            // Each output keeps its input's original scan direction, and both outputs hold the
            // same kept x positions.
            if (isUp)
            {
                listOutLine1.Reverse();
                listOutLine2.Reverse();
            }
            else
            {
                listOutLine1Y.Reverse();
                listOutLine2Y.Reverse();
            }

            List<float> linenew1 = new List<float>();
            List<float> linenew2 = new List<float>();

            for (int k = 0; k < listOutLine1Y.Count; k++)
            {
                linenew1.Add(listOutLine1Y[k]);
                linenew1.Add(listOutLine2Y[k]);
            }

            outline1 = linenew1.ToArray();

            for (int k = 0; k < listOutLine1.Count; k++)
            {
                linenew2.Add(listOutLine1[k]);
                linenew2.Add(listOutLine2[k]);
            }

            outline2 = linenew2.ToArray();
        }

        public static float[] ComputeHysteresis(float[] line1, float[] line2)
        {
            float hySet_Max = 0.0f;
            float hySet_Min = 0.0f;
            float hySet_Avg = 0.0f;
            float hySet_SumTmp = 0.0f;

            // Mismatched lengths or fewer than two pairs return {0,0,0}.
            if (line1.Length != line2.Length)
            {
                return new float[] { hySet_Max, hySet_Min, hySet_Avg };
            }

            int count = line1.Length / 2;
            if (count < 2)
            {
                return new float[] { hySet_Max, hySet_Min, hySet_Avg };
            }

            bool isUp = true;
            if (line1[line1.Length - 2] < line1[0])
            {
                isUp = false;
            }

            // Pairs point i of one line with the mirrored point count-1-i of the other, because
            // the lines run opposite ways. Each item is line2's y minus line1's y and keeps its
            // sign. Example: count 3, up, i 0 uses line2[5] minus line1[1].
            for (int i = 0; i < count; ++i)
            {
                float item;
                if (isUp)
                {
                    item = line2[(count - i) * 2 - 1] - line1[i * 2 + 1];
                }
                else
                {
                    item = line2[i * 2 + 1] - line1[(count - i) * 2 - 1];
                }

                // Seeding from the first item lets negative differences become max and min.
                if (i == 0)
                {
                    hySet_Max = item;
                    hySet_Min = item;
                    hySet_SumTmp = item;
                }
                else
                {
                    if (hySet_Max < item)
                    {
                        hySet_Max = item;
                    }

                    if (hySet_Min > item)
                    {
                        hySet_Min = item;
                    }
                    hySet_SumTmp += item;
                }
            }

            hySet_Avg = hySet_SumTmp / count;

            return new float[] { hySet_Max, hySet_Min, hySet_Avg };
        }

        public static float[] ComputeHysteresisEx(float[] line1, float[] line2, float start, float end)
        {
            float hySet_Max = 0.0f;
            float hySet_Min = 0.0f;
            float hySet_Avg = 0.0f;

            // Equal start and end fall back to the pointwise y difference; otherwise the result is
            // an x gap between two fitted lines. Only the fallback checks that the lengths match.
            if (start == end)
            {
                float[] temp = ComputeHysteresis(line1, line2);
                return new float[] { temp[0], temp[1], temp[2] };
            }

            int count = line1.Length / 2;
            if (count < 2)
            {
                return new float[] { hySet_Max, hySet_Min, hySet_Avg };
            }

            List<PointF> points1 = new List<PointF>();
            List<PointF> points2 = new List<PointF>();
            int count1 = line1.Length / 2;
            int count2 = line2.Length / 2;
            for (int i = 0; i < count1; ++i)
            {
                points1.Add(new PointF(line1[i * 2], line1[i * 2 + 1]));
            }

            for (int i = 0; i < count2; ++i)
            {
                int index = count2 - (i + 1);
                points2.Add(new PointF(line2[index * 2], line2[index * 2 + 1]));
            }
            A.LeastSquaresMethod l1 = new A.LeastSquaresMethod(points1, true);
            A.LeastSquaresMethod l2 = new A.LeastSquaresMethod(points2, true);

            double a1 = 0.0, b1 = 0.0, a2 = 0.0, b2 = 0.0;
            // a is used as slope and b as intercept of y = a*x + b, solved for x below.
            l1.Calculate(out a1, out b1);
            l2.Calculate(out a2, out b2);

            // in1 and in2 average the x where the fits reach y 0 and y 100; above 9999 the method
            // returns three NaNs.
            double in1 = -(b1 / a1 + b2 / a2) / 2;
            double in2 = ((100 - b1) / a1 + (100 - b2) / a2) / 2;

            if (in1 > 9999 || in2 > 9999)
            {
                return new float[] { float.NaN, float.NaN, float.NaN };
            }

            // x on each fit at y = start, with the mean x used only when the slope is exactly 0.
            // Example: fits y = 2x and y = 2x - 10 with start 20 give x 10 and 15, so err1 is 5.
            double out1 = a1 == 0.0 ? l1.SumX / l1.Count : (start - b1) / a1;
            double out2 = a2 == 0.0 ? l2.SumX / l2.Count : (start - b2) / a2;

            double err1 = Math.Abs(out1 - out2);

            // Here any slope below SIG_PRESION in magnitude switches to the mean x. With the same
            // fits and end 80, x is 40 and 45, so err2 is 5.
            out1 = Math.Abs(a1) < SIG_PRESION ? l1.SumX / l1.Count : (end - b1) / a1;
            out2 = Math.Abs(a2) < SIG_PRESION ? l2.SumX / l2.Count : (end - b2) / a2;

            double err2 = Math.Abs(out1 - out2);

            hySet_Max = (float)Math.Max(err1, err2);
            hySet_Min = (float)Math.Min(err1, err2);
            hySet_Avg = (float)((err1 + err2) / 2);

            return new float[] { hySet_Max, hySet_Min, hySet_Avg };
        }

        public static float[] ComputeLinearity(float[] line1, float[] line2)
        {
            float linearity_Max = 0.0f;
            float linearity_Min = 0.0f;
            float linearity_Avg = 0.0f;

            if (line1.Length != line2.Length)
            {
                return new float[] { linearity_Max, linearity_Min, linearity_Avg };
            }

            int count = line1.Length / 2;
            if (count < 2)
            {
                return new float[] { linearity_Max, linearity_Min, linearity_Avg };
            }

            bool isUp = true;
            List<PointF> points = new List<PointF>();

            // span is line1's y change from its lower-x end to its higher-x end, so it is positive
            // for a rising line in either scan direction. line2.Length equals line1.Length here.
            float span;
            if (line1[line1.Length - 2] < line1[0])
            {
                isUp = false;
                span = line1[1] - line1[line2.Length - 1];
            }
            else
            {
                span = line1[line2.Length - 1] - line1[1];
            }

            PointF pt = new PointF();

            // Builds a midpoint curve. x comes from whichever line is assumed to run up, and y
            // averages that point's y with the mirrored point's y on the other line. For up,
            // line2.Length - i with i = 2p+1 indexes the y of line2's pair count-1-p.
            for (int i = 0; i < line1.Length; ++i)
            {
                if (i % 2 == 0)
                {
                    pt = new PointF();
                    pt.X = isUp ? line1[i] : line2[i];
                    continue;
                }

                if (isUp)
                {
                    pt.Y = (line2[line2.Length - i] + line1[i]) / 2;
                }
                else
                {
                    pt.Y = (line2[i] + line1[line1.Length - i]) / 2;
                }

                points.Add(pt);
            }

            A.LeastSquaresMethod lin = new A.LeastSquaresMethod(points, false);

            double a, b;
            lin.Calculate(out a, out b);

            double[] recordErrors = new double[count];
            int rindex = 0;
            for (int i = 0; i < line1.Length; ++i)
            {
                if (i % 2 == 0)
                {
                    continue;
                }

                float current;
                float rans;
                double res;
                if (isUp)
                {
                    current = line1[i];
                    rans = line2[line1.Length - i];
                    res = a * line1[i - 1] + b;
                }
                else
                {
                    current = line1[line1.Length - i];
                    rans = line2[i];
                    res = a * line2[i - 1] + b;
                }

                // Each error is the midpoint's distance from the fit as a percent of span; span
                // 100, midpoint 52 and fit 50 give 2. A zero span records nothing, so all three
                // results are 0.
                if (span != 0)
                {
                    recordErrors[rindex] = ((current + rans) / 2 - res) / span * 100;
                    rindex++;
                }
               
            }

            linearity_Max = (float)recordErrors[0];
            linearity_Min = (float)recordErrors[0];
            double X = (float)recordErrors[0];
            linearity_Avg = 0;
            for (int j = 1; j < recordErrors.Length; ++j )
            {
                if (linearity_Max < recordErrors[j])
                {
                    linearity_Max = (float)recordErrors[j];
                }

                if (linearity_Min > recordErrors[j])
                {
                    linearity_Min = (float)recordErrors[j];
                }
                X += recordErrors[j];
            }

            linearity_Avg = (float)(X / count);

            return new float[] { linearity_Max, linearity_Min, linearity_Avg };
        }

        /// <summary>
        /// pre-compute the ramp test
        /// </summary>
        public static int PreComputeRampTest(float[] line1, float[] line2, out float[] outline1, out float[] outline2)
        {
            // The core needs its first line to have no more pairs than its second. Otherwise lines
            // and outputs are swapped so outline1 still belongs to line1. The core's status is
            // discarded, and the array passed second to the core is reversed in place.
            int count1 = line1.Length / 2;
            int count2 = line2.Length / 2;

            if (count1 >= count2)
            {
                PreComputeRampTestCore(line2, line1, out outline2, out outline1);
            }
            else
            {
                PreComputeRampTestCore(line1, line2, out outline1, out outline2);
            }

            return 0;
        }

        /// <summary>
        /// in-place
        /// </summary>
        private static void ReverseLine(float[] line)
        {
            // Pairs 0 and count-1 swap, then 1 and count-2, and so on; a middle pair in an odd
            // count stays put.
            int count = line.Length / 2;
            for (int i = 0; i < count / 2; ++i)
            {
                float x = line[i * 2];
                float y = line[i * 2 + 1];

                line[i * 2] = line[(count - i - 1) * 2];
                line[i * 2 + 1] = line[(count - i - 1) * 2 + 1];

                line[(count - i - 1) * 2] = x;
                line[(count - i - 1) * 2 + 1] = y;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="line1">line array length less than or equals to line2</param>
        private static int PreComputeRampTestCore(float[] line1, float[] line2, out float[] outline1, out float[] outline2)
        {
            int start = 0;
            int count1 = line1.Length / 2;
            int count2 = line2.Length / 2;

            if (count1 > count2)
            {
                outline1 = null;
                outline2 = null;
                return 1;
            }

            // Makes line2 run the same way as line1; only the output copy is reversed back.
            ReverseLine(line2);

            List<float> listOutLine1 = new List<float>();
            List<float> listOutLine2 = new List<float>();

            // Greedy forward match: for each line1 point, start advances until a line2 point is
            // closer in x than the next one, or the last point is reached. start never resets, so
            // each line1 point gets one match and both outputs have count1 pairs. Example: line1 x
            // {0,10,20} against line2 x {1,4,9,12,21} matches 1, 9 and 21.
            for (int i = 0; i < count1; ++i)
            {
                float line1_item_x = line1[i * 2];
                float line1_item_y = line1[i * 2 + 1];
                for (; start < count2; ++start)
                {
                    float line2_item_x = line2[start * 2];
                    float line2_item_y = line2[start * 2 + 1];

                    float item = Math.Abs(line1_item_x - line2_item_x);

                    if (start + 1 < count2)
                    {
                        float item1 = Math.Abs(line1_item_x - line2[(start + 1) * 2]);

                        if (item < item1)
                        {
                            listOutLine1.Add(line1_item_x);
                            listOutLine1.Add(line1_item_y);

                            listOutLine2.Add(line2_item_x);
                            listOutLine2.Add(line2_item_y);

                            start++;    //move to next, see next time
                            break;
                        }
                    }
                    else
                    {
                        // At line2's last point start is not advanced, so later line1 points reuse
                        // this match.
                        listOutLine1.Add(line1_item_x);
                        listOutLine1.Add(line1_item_y);

                        listOutLine2.Add(line2_item_x);
                        listOutLine2.Add(line2_item_y);
                        break;
                    }

                }
            }

            outline1 = listOutLine1.ToArray();
            outline2 = listOutLine2.ToArray();

            // Restores outline2 to line2's original direction; outline1 stays in line1's order.
            ReverseLine(outline2);

            return 0;
        }
    }
}
