/*
 * Turns two space-separated strings of readings into a pair of x bounds. Each string is parsed to
 * floats, and the interior positions where both values are nonzero become points with x = value /
 * 200 and y taken from the index. A straight line is fitted to each point set with
 * LeastSquaresMethod, and each bound is the average x of the two lines, once at y = 0 and once at
 * y = 100, returned larger first. Input that is too short, too steep or too flat gives {0, 0}, and
 * any exception gives null.
 */
using System;
using System.Security.Cryptography;
using System.Drawing;

using System.Collections.Generic; 
using System.Linq; 
using System.Data;
using DataAnalysisModule; 
using SytaNix;

namespace A
{
    class SignatureUtility
    {
        /// <summary>
        /// Smallest fitted slope magnitude accepted; below it, x at y = 0 or y = 100 would be huge
        /// or infinite.
        /// </summary>
        public static readonly float MinSlope = 0.01f;

        /// <summary>
        /// 检测输入是否符合标准
        /// 数据归一化
        /// 获得两条线
        /// 计算
        /// </summary>
        /// <param name="strInput">用于比较的电阻值1</param>
        /// <param name="strOutput">用于比较的电阻值2</param>
        /// <returns></returns>
        public static float[] CalculateBounds(string strInput, string strOutput)
        {
            // Null strings, unparsable items, or an empty point list (LINQ Max/Min on an empty
            // sequence throws) all end in the catch and return null.
            try
            {
                string[] inputItems = strInput.TrimEnd(' ').Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                string[] outputItems = strOutput.TrimEnd(' ').Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                float[] inputValues = SytaNix.ToolUtility.ConvertCulturefloatArray(inputItems);
                float[] outputValues = SytaNix.ToolUtility.ConvertCulturefloatArray(outputItems);
                List<System.Drawing.PointF> inputPoints = new List<System.Drawing.PointF>();
                List<System.Drawing.PointF> outputPoints = new List<System.Drawing.PointF>();
                // Only the shorter length is used, so extra trailing values in the longer string
                // are ignored.
                int count = inputValues.Length > outputValues.Length ? outputValues.Length : inputValues.Length;
                // With exactly 3 values the loop below adds no points, so the Max calls throw and
                // the result is null rather than {0, 0}.
                if (count < 3)
                {
                    return new float[] { 0f, 0f };
                }
                // The first two values and the last value are always skipped.
                for (int index = 2; index < count - 1; ++index)
                {
                    // y depends only on the index, for example index 2 gives 7.25 and index 10
                    // gives 32.25.
                    float position = 3.125f * index + 1f;
                    // Pairs are kept or dropped together, so both lists have the same length and
                    // share the same y values.
                    if (inputValues[index] != 0 &&  outputValues[index] != 0 )
                    {
                        float inputX = inputValues[index] / 200f;
                        inputPoints.Add(new System.Drawing.PointF(inputX, position));
                        float outputX  = outputValues[index] / 200f;
                        outputPoints.Add(new System.Drawing.PointF(outputX , position));
                    }
                }
                double inputMaxX = inputPoints.Select(point => point.X).Max();
                double inputMinX = inputPoints.Select(point => point.X).Min();
                double inputMaxY = inputPoints.Select(point => point.Y).Max();
                double inputMinY = inputPoints.Select(point => point.Y).Min();
                double inputSlope = 50;
                double inputRangeX = Math.Abs(inputMaxX - inputMinX);
                float epsilon = 1E-5f;
                if (inputRangeX < epsilon)
                {
                    // 90 is above maxSlope, so a vertical point set is rejected at the check
                    // below.
                    inputSlope = 90;
                }
                else
                {
                    // Bounding-box slope, never negative; e.g. x from 1 to 2 with y from 7.25 to
                    // 32.25 gives 25, which exceeds 21 and returns {0, 0}.
                    inputSlope = (inputMaxY - inputMinY) / (inputMaxX - inputMinX);
                }
                double outputMaxX = outputPoints.Select(point => point.X).Max();
                double outputMinX = outputPoints.Select(point => point.X).Min();
                double outputMaxY = outputPoints.Select(point => point.Y).Max();
                double outputMinY = outputPoints.Select(point => point.Y).Min();
                double outputSlope = 50;
                if (Math.Abs(outputMaxX - outputMinX) < epsilon)
                {
                    outputSlope = 90;
                }
                else
                {
                    outputSlope = (outputMaxY - outputMinY) / (outputMaxX - outputMinX);
                }
                float maxSlope = 21f;
                if (inputSlope > maxSlope || outputSlope > maxSlope)
                {
                    return new float[] { 0f, 0f };
                }
                else
                {
                    // Calculate yields a slope and offset read as y = slope * x + offset by the
                    // formulas below.
                    LeastSquaresMethod inputLine = new LeastSquaresMethod(inputPoints, true);
                    LeastSquaresMethod outputLine = new LeastSquaresMethod(outputPoints, true);
                    double inputLineSlope = 0.0;
                    double inputLineOffset = 0.0;
                    double outputLineSlope = 0.0;
                    double outputLineOffset = 0.0;
                    inputLine.Calculate(out inputLineSlope, out inputLineOffset);
                    outputLine.Calculate(out outputLineSlope, out outputLineOffset);
                    // Either fitted line nearly flat means x at y=0 and y=100 would be huge or
                    // infinite, so no bounds are reported.
                    if ((Math.Abs(inputLineSlope) < MinSlope) || (Math.Abs(outputLineSlope) < MinSlope))
                    {
                        return new float[] { 0f, 0f };
                    }
                    if (Math.Abs(inputLineSlope) > maxSlope || Math.Abs(outputLineSlope) > maxSlope)
                    {
                        return new float[] { 0f, 0f };
                    }
                    else
                    {
                        // Average of the two lines' x where y = 0; e.g. slopes 10 and 20 with
                        // offsets -10 and -20 give (1 + 1)/2 = 1. Neither slope is near zero
                        // here.
                        double aLine1 = -(inputLineOffset / inputLineSlope + outputLineOffset / outputLineSlope) / 2;
                        // Average x where each line reaches y = 100; with slopes 10 and 20 and
                        // offsets -10 and -20 this is (11 + 6) / 2 = 8.5.
                        double aLine2 = ((100 - inputLineOffset) / inputLineSlope + (100 - outputLineOffset) / outputLineSlope) / 2;
                        // Min and Max are needed because negative slopes can put the y = 100
                        // crossing left of the y = 0 crossing.
                        float asfA = (float)Math.Min(aLine1, aLine2);
                        float asfB = (float)Math.Max(aLine1, aLine2);
                        // Larger bound first, so the example above returns {8.5, 1}.
                        return new float[] { asfB, asfA };
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
