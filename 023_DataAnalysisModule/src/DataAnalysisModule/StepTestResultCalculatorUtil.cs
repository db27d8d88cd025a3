/*
 * Numeric helpers for step-test analysis that work on flat float arrays. Most of them read the
 * array as interleaved time,value pairs, with the time at the even index and the value at the odd
 * one. The ForSVI1K variants read every element as a value sampled at a fixed interval. Crossing
 * levels are start + percent × (end - start), and the sign of end - start decides whether the step
 * rises or falls. FindTxxIndex finds the pair that crosses a level, and CalTxxResult interpolates
 * that pair's time. CalTdIndex builds on FindTxxIndex and reads its noise and distance thresholds
 * from DataAnalysisConfig.
 */
using System;

using SytaNix;
using DataAnalysisModule;

namespace DataAnalysisModule
{
    /// <summary>
    /// Used by step test analysis
    /// </summary>
    public class StepTestResultCalculatorUtil
    {
        // Added 2012-10-30
        public static float FindMaxOvershoot(float[] points, float start, float end)
        {
            // Tracks the furthest value in the step direction, starting from start, and expresses
            // its distance past end as a percentage of the span. Example: start 0, end 50, peak 55
            // gives 10. Because the result is absolute, a response that stops at 48 gives 4, so
            // undershoot also yields a positive figure.
            bool isUp = end - start > 0;
            float result = 0;
            float maxVal = start;

            int length = points.Length;
            if (0 == length)
            {
                // An empty array gives 0 overshoot.
                return result;
            }

            // Only odd indices, the values, are read; the times are ignored.
            for (int i = 0; i < length; i += 2)
            {
                float value = points[i + 1];
                maxVal = isUp ? (maxVal < value ? value : maxVal) : (maxVal > value ? value : maxVal);
            }
            result = (maxVal - end) * 100 / (end - start);
            return Math.Abs(result);
        }

        public static float FindPercentageMaxOvershoot(float[] points, float start, float end)
        {
            bool isUp = end - start > 0;
            float result = 0;
            float maxVal = start;

            int length = points.Length;
            if (0 == length)
            {
                return result;
            }

            for (int i = 0; i < length; i += 2)
            {
                float value = points[i + 1];
                maxVal = isUp ? (maxVal < value ? value : maxVal) : (maxVal > value ? value : maxVal);
            }

            // Replaces end with the mean of up to the last ten values (walking back in steps of
            // two from the last index) and start with the mean of up to the first ten values.
            // Example: first values average 0, last values average 50 and the peak is 55, giving 5
            // × 100 / 50 = 10. The peak was searched using the direction of the nominal levels.
            int count = 0;
            float sum = 0;
            for (int i = points.Length - 1; i >= 0; i -= 2)
            {
                float value = points[i];
                sum += value;
                // count reaches 10 on the tenth value, so at most ten values are summed.
                if (((++count) > 9)) break;
            }
            end = sum / count;

            count = 0;
            sum = 0;
            for (int i = 1; i < points.Length; i += 2)
            {
                float value = points[i];
                sum += value;
                if (((++count) > 9)) break;
            }
            start = sum / count;

            result = (maxVal - end) * 100 / (end - start);
            return Math.Abs(result);
        }

        /// <summary>
        /// Gives the overshoot in value units instead of percent, e.g. a peak of 55 over a settled
        /// mean of 50.2 gives 4.8.
        /// </summary>
        public static float FindAbsoluteMaxOvershoot(float[] points, float start, float end)
        {
            bool isUp = end - start > 0;
            float result = 0;
            float maxVal = start;

            int length = points.Length;
            if (0 == length)
            {
                return result;
            }

            for (int i = 0; i < length; i += 2)
            {
                float value = points[i + 1];
                maxVal = isUp ? (maxVal < value ? value : maxVal) : (maxVal > value ? value : maxVal);
            }

            int count = 0;
            float sum = 0;
            for (int i = points.Length - 1; i >= 0; i -= 2)
            {
                float value = points[i];
                sum += value;
                if (((++count) > 9)) break;
            }
            end = sum / count;
            result = maxVal - end;
            return Math.Abs(result);
        }

        //2012-11-29 PM 00:39 change the algorithm for FindMaxOvershoot
        public static float FindMaxOvershootForSVI1K(float[] points, float start, float end)
        {
            // Every element is a value. There is no empty-array guard: with no samples maxVal
            // stays at start, and the result is |(start - end) × 100 / (end - start)| = 100.
            bool isUp = end - start > 0;

            float maxVal = start;

            int length = points.Length;

            for (int i = 0; i < length; i++)
            {
                float value = points[i];
                maxVal = isUp ? (maxVal < value ? value : maxVal) : (maxVal > value ? value : maxVal);
            }

            return Math.Abs((maxVal - end) * 100 / (end - start));
        }

        public static float FindAverageError(float[] points, float start, float end)
        {
            // Mean absolute deviation of up to the last ten values from the nominal end. The
            // backward walk lands on values when the array length is even. Example: last values
            // 49, 51 and 50 with end 50 give (1 + 1 + 0) / 3 ≈ 0.67. An empty array leaves count
            // at 0, and the float division yields NaN.
            int count = 0;
            float sum2 = 0;
            for (int i = points.Length - 1; i >= 0; i -= 2)
            {
                float value = points[i];
                sum2 += Math.Abs(value - end);
                if (((++count) > 9)) break;
            }

            return (sum2 / count);//10点取平均值

        }

        //2012-11-29 PM 00:39 change the algorithm for FindAverageError
        public static float FindAverageErrorForSVI1K(float[] points, float start, float end)
        {
            // Same as FindAverageError, but every element is a value, so the last ten elements are
            // used.
            int count = 0;
            float sum = 0;
            for (int i = points.Length - 1; i >= 0; i--)
            {
                float value = points[i];
                sum += Math.Abs(value - end);

                if (((++count) > 9)) break;
            }

            return (sum / count);//10点取平均值
        }

        /// <summary>
        /// 返回Txx的index索引
        /// </summary>
        /// <param name="points"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="percent"></param>
        /// <returns></returns>
        public static int FindTxxIndex(float[] points, float start, float end, float percent)
        {
            // Example: start 20, end 80 and percent 0.63 give a target of 57.8. The returned index
            // is the even index of the first pair whose value reaches the target, i.e. that pair's
            // time, or -1 if no value reaches it.
            float target = (end - start) * percent + start;
            bool isUp = end - start > 0;

            int length = points.Length;
            for (int i = 0; i < length; i += 2)
            {
                var x = points[i];
                var y = points[i + 1];
                if (isUp ? y >= target : y <= target)
                    return i;
            }
            return -1;
        }

        public static int CalTdIndex(float[] points, float start, float end, float startTime)
        {
            // The noise threshold (diag1) and the diagnostic distance (diag) come from the config
            // on every call and are parsed as floats.
            DataAnalysisConfig config = new DataAnalysisConfig();
            float diag1 = ToolUtility.FloatCultureParse(config.getNoise());
            float diag = ToolUtility.FloatCultureParse(config.getDiagnosticDistanc());

            float testTime = Math.Abs(end - start);
            int length = points.Length;
            int nstarttime = 0;
            // Finds the first pair whose time is within 0.001 of startTime. If none matches,
            // nstarttime stays 0, the first pair. points[nstarttime + 1] below is the value at
            // that time.
            for (int i = 0; i < length; i += 2)
            {
                if (points[i] >= (startTime - 0.001) && points[i] <= (startTime + 0.001))
                {
                    nstarttime = i;
                    break;
                }
            }

            int tdindex = nstarttime;

            if (end - start > 0)
            {
                float val = (end - start) * 0.63f;
                int Td_index = StepTestResultCalculatorUtil.FindTxxIndex(points, start, end, 0.63f);
                int Td_index1 = 0;
                // Td_index1 marks the end of a backward search window and is a value index. It is
                // the value just before the 63% crossing when that value is still within diag of
                // the reference value. Otherwise it is the first value at least diag above the
                // reference value, or 0 if none is.
                if (-1 != Td_index && Td_index >= 1)//索引肯定为奇数
                {
                    if (points[Td_index - 1] < points[nstarttime + 1] + diag)
                    {
                        Td_index1 = Td_index - 1;
                    }
                    else
                    {
                        for (int i = nstarttime + 1; i < length - 1; i += 2)
                        {
                            if (points[i] >= (points[nstarttime + 1] + diag))
                            {
                                Td_index1 = i;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Without a 63% crossing, diag is capped at 63% of the span, e.g. a span of 2
                    // and a diag of 5 give 1.26.
                    if (diag > val)
                    {
                        diag = val;
                    }
                    for (int i = nstarttime + 1; i < length - 1; i += 2)
                    {
                        if (points[i] >= (points[nstarttime + 1] + diag))
                        {
                            Td_index1 = i;
                            break;
                        }
                    }
                }
                // Both arrays hold Td_index1 slots, more than the backward walk can fill, since it
                // stores at most one entry per two indices.
                float[] dXDt = new float[Td_index1];//求导
                int[] DXDt_index = new int[Td_index1];//y2-y1的坐标
                int nDtCount = 0;
                // Walks from the window end back toward the reference, comparing each value with
                // the value one pair earlier. It records where the value fell, nearest the window
                // end first.
                for (int i = Td_index1; i > nstarttime + 2; i -= 2)
                {
                    dXDt[nDtCount] = (points[i] - points[i - 2]);
                    if (dXDt[nDtCount] < 0)
                    {
                        DXDt_index[nDtCount] = i;
                        nDtCount += 1;
                    }
                }
                // No fall puts Td at the reference time. A single fall puts Td at the reference if
                // that value sits more than the noise above the reference value, otherwise at the
                // pair before the fall. Several falls put Td at the pair before the fall nearest
                // the window end. Subtracting 1 turns a value index into its pair's time index.
                if (nDtCount == 0)
                {
                    tdindex = nstarttime;
                }
                else if (1 == nDtCount)
                {
                    if ((points[DXDt_index[0]] - points[nstarttime + 1]) > diag1)
                    {
                        tdindex = nstarttime;
                    }
                    else
                    {
                        tdindex = DXDt_index[0] - 1;
                    }
                }
                else if (nDtCount > 1)
                {
                    tdindex = DXDt_index[0] - 1;
                }
                // When at least three entries follow the window end, the index moves forward to
                // the first pair whose value differs from the next pair's value by more than the
                // noise.
                if ((Td_index1 + 3) < length)
                {
                    for (int i = tdindex; i < length - 3; i += 2)
                    {
                        if (Math.Abs(points[i + 1] - points[i + 3]) > diag1)
                        {
                            tdindex = i;
                            break;
                        }
                    }
                }


            }
            else
            {
                // The falling branch mirrors the rising one. Its window end is searched backward
                // from the array end for the latest value no more than diag below the reference
                // value, and rises are recorded instead of falls.
                int Td_index = StepTestResultCalculatorUtil.FindTxxIndex(points, start, end, 0.63f);
                int Td_index1 = 0;
                if (-1 != Td_index && Td_index >= 1)//索引肯定为奇数
                {
                    if (points[Td_index - 1] > points[nstarttime + 1] - diag)
                    {
                        Td_index1 = Td_index - 1;
                    }
                    else
                    {
                        for (int i = length - 1; i > nstarttime; i -= 2)
                        {
                            if (points[i] >= points[nstarttime + 1] - diag)
                            {
                                Td_index1 = i;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Caps diag at 63% of the falling span (start - end).
                    if (diag > (start - end) * 0.63f)
                    {
                        diag = (start - end) * 0.63f;
                    }
                    for (int i = length - 1; i > nstarttime; i -= 2)
                    {
                        if (points[i] >= points[nstarttime + 1] - diag)
                        {
                            Td_index1 = i;
                            break;
                        }
                    }
                }
                float[] t = new float[Td_index1];
                int[] ind = new int[Td_index1];
                float[] f = new float[Td_index1];
                int p = 0;
                for (int i = Td_index1; i > nstarttime + 2; i -= 2)
                {
                    t[p] = (points[i] - points[i - 2]);
                    if (t[p] > 0)
                    {
                        ind[p] = i;
                        p += 1;
                    }
                }
                if (p == 0)
                {
                    tdindex = nstarttime;
                }
                else if (1 == p)
                    {
                        if ((points[nstarttime + 1] - points[ind[0]]) > diag1)
                        {
                            tdindex = nstarttime;
                        }
                        else
                        {
                            tdindex = ind[0] - 1;
                        }
                    }
                    else if(p>1)
                    {
                        tdindex = ind[0] - 1;
                    }
            
                if ((Td_index1 + 3) < length)
                {
                    // Unlike the rising branch, this forward scan stops before the window end
                    // instead of near the array end.
                    for (int i = tdindex; i < Td_index1; i += 2)
                    {
                        if (Math.Abs(points[i + 1] - points[i + 3]) > diag1)
                        {
                            tdindex = i;
                            break;
                        }
                    }
                }
            }
            // The caller reads points[tdindex] as a time.
            return tdindex;
        }

        /// <summary>
        /// 得到Txx的结果
        /// </summary>
        /// <param name="points"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="percent"></param>
        /// <param name="nTxxIndex"></param>
        /// <returns></returns>
        public static float CalTxxResult(float[] points, float start, float end, float percent, int nTxxIndex)
        {
            float txxResult = 0;
            // Example for a rising step: pairs (1.0, 50), (2.0, 60), (3.0, 70), the crossing at
            // time 2.0 and a target of 57.8 give qq = 1.0 and a result of 1.0 + 7.8 × 1.0 / 10 =
            // 1.78.
            float target = (end - start) * percent + start;

            if (end - start > 0)
            {
                // Interpolation needs a pair on each side of the crossing. Near either end of the
                // array the raw crossing time is returned.
                if ((nTxxIndex + 2) < (points.Length - 1) && (nTxxIndex - 1) > 1)
                {
                    float qq = points[nTxxIndex + 2] - points[nTxxIndex];
                    txxResult = points[nTxxIndex - 2] + Math.Abs((target - points[nTxxIndex - 1])) * qq / Math.Abs(points[nTxxIndex - 1] - points[nTxxIndex + 1]);

                }
                else
                {
                    txxResult = points[nTxxIndex];
                }
            }
            else
            {
                // A falling step uses the time gap before the crossing rather than after it.
                if (nTxxIndex > 2 && (nTxxIndex + 1) < (points.Length - 1))
                {
                    float qq = points[nTxxIndex] - points[nTxxIndex - 2];
                    txxResult = points[nTxxIndex - 2] + Math.Abs((target - points[nTxxIndex - 1])) * qq / Math.Abs(points[nTxxIndex - 1] - points[nTxxIndex + 1]);

                }
                else
                {
                    txxResult = points[nTxxIndex];
                }
            }
            return (txxResult);
        }

        public static float[] InterpolationCalculation(float[] points, int nPoints)
        {
            int nPointsTemp = 0;
            int length = 0;

            // Inserts nPoints evenly spaced pairs between each two neighbouring pairs. Example: 3
            // pairs (6 floats) with nPoints 2 give (3 - 1) × 2 × 2 + 6 = 14 floats, i.e. 7 pairs.
            nPointsTemp = (points.Length / 2 - 1) * nPoints * 2 + points.Length;
            length = points.Length;

            float[] points_Temp = new float[nPointsTemp];
            int p = 0;
            for (int i = 0; i < length - 3; i += 2)
            {
                float fx = points[i];
                float fy = points[i + 1];
                float fxAdd = points[i + 2];
                float fyAdd = points[i + 3];

                points_Temp[p] = points[i];
                p++;
                points_Temp[p] = points[i + 1];
                p++;
                for (int j = 1; j <= nPoints; j++)
                {
                    float fx1 = 0;
                    points_Temp[p] = ((fxAdd - fx) / (nPoints + 1) * j + fx);
                    fx1 = points_Temp[p];
                    p++;
                    // The inserted value lies on the straight line between the two neighbouring
                    // pairs, taken at the inserted time.
                    points_Temp[p] = ((fyAdd - fy) / (fxAdd - fx) * (fx1 - fx) + fy);
                    p++;
                }

            }
            // The loop stops before the final pair, so the last original pair is copied
            // separately.
            points_Temp[nPointsTemp - 2] = points[length - 2];
            points_Temp[nPointsTemp - 1] = points[length - 1];

            return points_Temp;

        }

        public static float FindTxxResult(float[] points, float start, float end, float percent)
        {
            float txxResult = 0;
            int txxTargetIndex = -1;
            // Adds two interpolated pairs per gap before searching, so the returned time moves in
            // steps of one third of the sample spacing.
            float[] points_temp = InterpolationCalculation(points, 2);
            float target = (end - start) * percent + start;
            bool isUp = end - start > 0;

            int length = points_temp.Length;
            for (int i = 0; i < length; i += 2)
            {
                var x = points_temp[i];
                var y = points_temp[i + 1];
                if (isUp ? y >= target : y <= target)
                {
                    txxTargetIndex = i;
                    break;
                }
            }

            // Returns 0 when no pair reaches the target, the same value as a crossing at time 0.
            if (-1 != txxTargetIndex)
            {
                txxResult = points_temp[txxTargetIndex];
            }
            return txxResult;
        }

        public static float? FindTxxForSVI1K(float[] points, float start, float end, float interval, float percent, bool isTd = false)
        {
            // Elapsed time is counted as one interval per sample, and the stored array carries no
            // times.
            float target = (end - start) * percent + start;
            bool isUp = end - start > 0;
            float result = 0;
            float startCorrect = 0;
            float increment = interval;
            bool hasReset = false;

            int length = points.Length;
            bool isFind = true;
            for (int i = 0; i < length; i++)
            {
                float x = points[i];

                // In Td mode the target is rebased on the first sample: e.g. a first sample of 3,
                // start 0, end 50 and percent 0.02 give 4.
                if (isTd && i == 0)
                {
                    target = x + (end - start) * percent;
                }

                // startCorrect gains one interval per sample until it reaches nine intervals. Only
                // then does hasReset turn true, so the first nine or so samples never match and
                // their time is subtracted. Example: interval 0.1 and a crossing at i = 14 give
                // 1.5 - 0.9 = 0.6. A zero interval sets hasReset from the first sample, and the
                // result is 0.
                if (startCorrect < 9 * increment)
                {
                    startCorrect += increment;
                }
                else
                    hasReset = true;
                result += increment;

                if ((isUp ? x >= target : x <= target) && hasReset)
                {
                    if (isTd)
                    {
                        // In Td mode a sample counts only if the following sample is also past the
                        // target; the last sample counts on its own.
                        if (i + 1 < length)
                        {
                            float nextX = points[i + 1];
                            if (isUp ? nextX < target : nextX > target)
                                continue;
                        }
                    }
                    else if (i - 1 >= 0)
                    {
                        // Outside Td mode a sample is skipped when the previous sample is already
                        // strictly beyond the target. The first sample has no such check.
                        float nextX = points[i - 1];
                        if (isUp ? nextX > target : nextX < target)
                            continue;
                    }
                    isFind = false;
                    break;
                }
            }

            if (isFind)
            {
                // Returns null when no sample qualifies, which callers write as a blank attribute.
                return null;
            }

            return result - startCorrect;
        }

        public static float? FindTxx(float[] points, float start, float end, float interval, float percent, bool isTd = false)
        {
            float target = (end - start) * percent + start;
            bool isUp = end - start > 0;
            float result = 0;
            float startCorrect = 0;
            float increment = interval;
            bool hasReset = false;

            int length = points.Length;
            bool isFind = true;
            for (int i = 0; i < length; i += 2)
            {
                // The stored time x0 is not used for the result: the elapsed time comes from
                // counting pairs times the interval.
                float x0 = points[i];
                float x = points[i + 1];

                if (isTd && i == 0)
                {
                    target = x + (end - start) * percent;
                }

                // Samples whose value is within 0.01 of the start level are excluded from the elapsed
                // time, so the result counts from the first sample that has left the start.
                if (Math.Abs(x - start) < 0.01)
                {
                    startCorrect += increment;

                }
                else
                    hasReset = true;
                // Counts every pair up to the crossing. Example: interval 0.1, three leading pairs
                // at the start level and a crossing at i = 14, the eighth pair, give 0.8 - 0.3 =
                // 0.5.
                result += increment;

                if ((isUp ? x >= target : x <= target) && hasReset)
                {
                    if (isTd)
                    {
                        if (i + 3 < length)
                        {
                            // points[i + 3] is the value of the next pair; Td mode needs it past
                            // the target too.
                            float nextX = points[i + 3];
                            if (isUp ? nextX < target : nextX > target)
                                continue;
                        }
                    }
                    else if (i - 1 >= 0)
                    {
                        // points[i - 1] is the value of the previous pair. The first pair (i = 0)
                        // skips this check.
                        float nextX = points[i - 1];
                        if (isUp ? nextX > target : nextX < target)
                            continue;
                    }
                    isFind = false;
                    break;
                }
            }

            if (isFind)
            {
                return null;
            }

            return result - startCorrect;
        }
    }
}
