using System;
using System.Collections.Generic;
using System.Linq;

namespace DataAnalysisModule
{
    /// <summary>
    /// Calculations on signature lines. A line is a flat array of x,y pairs: x the actuator
    /// pressure, y the valve position in percent. The first line runs one way, the second the
    /// other way; friction is half the pressure gap between them at the same position.
    /// </summary>
    public static class SignatureTestResultCalculatorUtil
    {
        /// <summary>
        /// Values closer to zero than this count as zero.
        /// </summary>
        public const float SIG_PRESION = 0.0001f;

        private const int SampleCount = 100;

        /// <summary>
        /// Extended signature results of two lines between the positions start and end (a
        /// negative bound leaves that side open):
        /// [0] pressure of the first line where it reaches full travel, [1] that of the second
        /// line, [2] their average, [3] highest friction in the lower half of the range, [4]
        /// highest friction in the upper half, [5] average friction, [6] lowest friction, [7] the
        /// position of the highest friction. Friction is given in percent of pressure; with
        /// isNeedFlipping its sign is dropped. Full travel is threshold percent of the range
        /// below its top. Returns null when the lines share no positions.
        /// </summary>
        public static float[] ComputeExtSig(float[] line1, float[] line2, float start, float end, float threshold, float pressure, bool isNeedFlipping)
        {
            if (line1 == null || line2 == null || line1.Length < 4 || line2.Length < 4)
            {
                return null;
            }
            float lo = Math.Max(MinY(line1), MinY(line2));
            float hi = Math.Min(MaxY(line1), MaxY(line2));
            float low = Math.Min(start, end);
            float high = Math.Max(start, end);
            if (low >= 0)
            {
                lo = Math.Max(lo, low);
            }
            if (high >= 0 && high > lo)
            {
                hi = Math.Min(hi, high);
            }
            if (hi - lo < SIG_PRESION)
            {
                return null;
            }

            List<float> positions = new List<float>();
            List<float> frictions = new List<float>();
            for (int i = 0; i <= SampleCount; i++)
            {
                float position = lo + (hi - lo) * i / SampleCount;
                float x1 = InterpolateX(line1, position);
                float x2 = InterpolateX(line2, position);
                if (float.IsNaN(x1) || float.IsNaN(x2))
                {
                    continue;
                }
                float friction = (x1 - x2) / 2f / pressure * 100f;
                positions.Add(position);
                frictions.Add(isNeedFlipping ? Math.Abs(friction) : friction);
            }
            if (frictions.Count == 0)
            {
                return null;
            }

            float fullTravel = hi - (hi - lo) * threshold / 100f;
            float edge1 = InterpolateX(line1, fullTravel);
            float edge2 = InterpolateX(line2, fullTravel);
            float middle = (lo + hi) / 2f;
            float lowerMax = MaxWhere(positions, frictions, p => p <= middle);
            float upperMax = MaxWhere(positions, frictions, p => p >= middle);
            float max = frictions.Max();
            return new float[]
            {
                edge1,
                edge2,
                (edge1 + edge2) / 2f,
                lowerMax,
                upperMax,
                frictions.Average(),
                frictions.Min(),
                positions[frictions.IndexOf(max)],
            };
        }

        /// <summary>
        /// The results of ComputeExtSig in pressure units (threshold 5 %), in the order the FVP
        /// results are written: highest lower-half friction, average friction, position of the
        /// highest friction, the two full-travel pressures, their average, highest upper-half
        /// friction, lowest friction.
        /// </summary>
        public static float[] Compute(float[] line1, float[] line2, float start, float end)
        {
            float[] r = ComputeExtSig(line1, line2, start, end, 5f, 100f, true);
            if (r == null)
            {
                return null;
            }
            return new float[] { r[3], r[5], r[7], r[0], r[1], r[2], r[4], r[6] };
        }

        /// <summary>
        /// Drops every pair equal to the pair before it.
        /// </summary>
        public static float[] FilterDuplicatedPoint(float[] line)
        {
            List<float> result = new List<float>();
            for (int i = 0; i + 1 < line.Length; i += 2)
            {
                int n = result.Count;
                if (n >= 2 && result[n - 2] == line[i] && result[n - 1] == line[i + 1])
                {
                    continue;
                }
                result.Add(line[i]);
                result.Add(line[i + 1]);
            }
            return result.ToArray();
        }

        /// <summary>
        /// Centred moving average of both values of the pairs over averagingSize pairs, at most
        /// windowSize; the ends average over the pairs they have.
        /// </summary>
        public static float[] Smooth(float[] line, int averagingSize, int windowSize)
        {
            int size = Math.Max(1, Math.Min(averagingSize, windowSize));
            int count = line.Length / 2;
            float[] result = new float[count * 2];
            int half = size / 2;
            for (int i = 0; i < count; i++)
            {
                int from = Math.Max(0, i - half);
                int to = Math.Min(count - 1, i - half + size - 1);
                float sumX = 0f;
                float sumY = 0f;
                for (int j = from; j <= to; j++)
                {
                    sumX += line[2 * j];
                    sumY += line[2 * j + 1];
                }
                int n = to - from + 1;
                result[2 * i] = sumX / n;
                result[2 * i + 1] = sumY / n;
            }
            return result;
        }

        /// <summary>
        /// Keeps the pairs whose position lies between start - margin and end + margin; a negative
        /// bound leaves that side open. A line with fewer than two pairs left stays whole.
        /// </summary>
        public static void CropLoopPoints(float[] line1, float[] line2, float start, float end, float margin, out float[] result1, out float[] result2)
        {
            result1 = Crop(line1, Math.Min(start, end), Math.Max(start, end), margin);
            result2 = Crop(line2, Math.Min(start, end), Math.Max(start, end), margin);
        }

        /// <summary>
        /// Drops the pairs inside the range start..end (widened by margin) that move against the
        /// line's overall direction of travel.
        /// </summary>
        public static void RemoveNoiseData(float[] line1, float[] line2, float start, float end, float margin, out float[] result1, out float[] result2)
        {
            result1 = Monotonic(line1, Math.Min(start, end) - margin, Math.Max(start, end) + margin);
            result2 = Monotonic(line2, Math.Min(start, end) - margin, Math.Max(start, end) + margin);
        }

        /// <summary>
        /// Keeps the part of each line between its two inflection positions.
        /// </summary>
        public static void ExtSigPositionByInterpolationCalculate(float start, float end, float[] line1, float[] line2, List<float> inflection1, List<float> inflection2,
            out float[] result1, out float[] result2, EPressureUnitType pressureUnit, bool noSpringRange)
        {
            result1 = Crop(line1, inflection1.Min(), inflection1.Max(), 0f);
            result2 = Crop(line2, inflection2.Min(), inflection2.Max(), 0f);
        }

        /// <summary>
        /// Keeps the part of each line more than threshold percent of the range start..end away
        /// from both ends of it.
        /// </summary>
        public static void ExtSigPositionBeyondThreashold(float[] line1, float[] line2, float start, float end, float threshold, out float[] result1, out float[] result2)
        {
            float low = Math.Min(start, end);
            float high = Math.Max(start, end);
            float band = (high - low) * threshold / 100f;
            result1 = Crop(line1, low + band, high - band, 0f);
            result2 = Crop(line2, low + band, high - band, 0f);
        }

        /// <summary>
        /// The pressure at which the line first passes position, by linear interpolation; NaN
        /// when it never does.
        /// </summary>
        internal static float InterpolateX(float[] line, float position)
        {
            for (int i = 0; i + 3 < line.Length; i += 2)
            {
                float y1 = line[i + 1];
                float y2 = line[i + 3];
                if ((y1 <= position && position <= y2) || (y2 <= position && position <= y1))
                {
                    if (y1 == y2)
                    {
                        return line[i];
                    }
                    return line[i] + (position - y1) / (y2 - y1) * (line[i + 2] - line[i]);
                }
            }
            return float.NaN;
        }

        internal static float MinY(float[] line)
        {
            float min = float.MaxValue;
            for (int i = 1; i < line.Length; i += 2)
            {
                min = Math.Min(min, line[i]);
            }
            return min;
        }

        internal static float MaxY(float[] line)
        {
            float max = float.MinValue;
            for (int i = 1; i < line.Length; i += 2)
            {
                max = Math.Max(max, line[i]);
            }
            return max;
        }

        private static float MaxWhere(List<float> positions, List<float> frictions, Func<float, bool> take)
        {
            float max = float.MinValue;
            for (int i = 0; i < positions.Count; i++)
            {
                if (take(positions[i]))
                {
                    max = Math.Max(max, frictions[i]);
                }
            }
            return max == float.MinValue ? 0f : max;
        }

        private static float[] Crop(float[] line, float low, float high, float margin)
        {
            List<float> result = new List<float>();
            for (int i = 0; i + 1 < line.Length; i += 2)
            {
                float y = line[i + 1];
                if ((low < 0 || y >= low - margin) && (high < 0 || y <= high + margin))
                {
                    result.Add(line[i]);
                    result.Add(y);
                }
            }
            return result.Count >= 4 ? result.ToArray() : line;
        }

        private static float[] Monotonic(float[] line, float low, float high)
        {
            if (line.Length < 4)
            {
                return line;
            }
            bool rising = line[line.Length - 1] >= line[1];
            List<float> result = new List<float>();
            float last = float.NaN;
            for (int i = 0; i + 1 < line.Length; i += 2)
            {
                float y = line[i + 1];
                bool inside = y >= low && y <= high;
                if (inside && !float.IsNaN(last) && (rising ? y < last : y > last))
                {
                    continue;
                }
                result.Add(line[i]);
                result.Add(y);
                last = y;
            }
            return result.Count >= 4 ? result.ToArray() : line;
        }
    }
}
