/*
 * Turns a list of per-step results into summary statistics for a step test. It computes the
 * minimum, maximum and average of overshoot, error, T63, T86 and Td over all steps, and of stroke
 * time and velocity separately for up and down steps. Callers fill StepResults and then call
 * CalculateSumResults. That method scans the list once for the overall figures and then calls
 * CalculateSumUpAndDown, which splits the steps by IsUp and summarises each group. Nullable
 * measures skip steps whose value is null, so each average divides only by the number of values
 * present and becomes null when there are none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using C1Excel = C1.C1Excel;


namespace DataAnalysisModule
{
    /// <summary>
    /// Holds the step list and the summary figures derived from it; the summary properties are
    /// plain storage, filled by CalculateSumResults rather than computed when read, so they stay at
    /// their last computed or assigned values.
    /// </summary>
    public class StepTestResult : TestResult
    {
        public StepTestResult() : base()
        {
            // Starting with an empty list lets CountOvershoot, CountError and CalculateSumResults
            // read Count before any step is added.
            StepResults = new List<StepTestStepResult>();
        }

        private List<StepTestStepResult> _StepResults;
        /// <summary>
        /// The setter accepts any list, including null; with a null list the count properties and
        /// CalculateSumResults throw a NullReferenceException on their first Count access.
        /// </summary>
        public List<StepTestStepResult> StepResults
        {
            get { return _StepResults; }
            set { _StepResults = value; }
        }
        /// <summary>
        /// Counts every step in the list, whether or not it has a meaningful overshoot.
        /// </summary>
        public int CountOvershoot
        {
            get
            {
                return StepResults.Count;
            }
        }

        /// <summary>
        /// Returns the same figure as CountOvershoot: the total number of steps.
        /// </summary>
        public int CountError
        {
            get
            {
                return (StepResults.Count);
            }

        }

        private int _CountT63;
        /// <summary>
        /// Set by CalculateSumResults to the number of steps whose T63 is non-null, which is the
        /// divisor behind AverageT63.
        /// </summary>
        public int CountT63
        {
            get { return _CountT63; }
            set { _CountT63 = value; }
        }

        private int _CountT86;
        /// <summary>
        /// Number of steps with a non-null T86, the divisor behind AverageT86.
        /// </summary>
        public int CountT86
        {
            get { return _CountT86; }
            set { _CountT86 = value; }
        }

        private int _CountTd;
        /// <summary>
        /// Number of steps with a non-null Td, the divisor behind AverageTd.
        /// </summary>
        public int CountTd
        {
            get { return _CountTd; }
            set { _CountTd = value; }
        }

        private float _MaxOvershoot;
        /// <summary>
        /// Largest signed overshoot over all steps; because the seed is the first step's value, an
        /// all-negative set gives a negative maximum.
        /// </summary>
        public float MaxOvershoot
        {
            get { return _MaxOvershoot; }
            set { _MaxOvershoot = value; }
        }

        private float _MinOvershoot;
        public float MinOvershoot
        {
            get { return _MinOvershoot; }
            set { _MinOvershoot = value; }
        }

        private float _AverageOvershoot;
        /// <summary>
        /// Mean of the absolute overshoots, made negative only when no step has a positive
        /// overshoot; see the trace in CalculateSumResults.
        /// </summary>
        public float AverageOvershoot
        {
            get { return _AverageOvershoot; }
            set { _AverageOvershoot = value; }
        }

        private float _MaxError;
        public float MaxError
        {
            get { return _MaxError; }
            set { _MaxError = value; }
        }

        private float _MinError;
        public float MinError
        {
            get { return _MinError; }
            set { _MinError = value; }
        }

        private float _AverageError;
        /// <summary>
        /// Signed mean of every step's AverageError, dividing by the full step count.
        /// </summary>
        public float AverageError
        {
            get { return _AverageError; }
            set { _AverageError = value; }
        }

        private float? _MaxT86;
        /// <summary>
        /// Nullable statistics such as this are null only when every step lacks the value;
        /// otherwise the first non-null value replaces a null seed.
        /// </summary>
        public float? MaxT86
        {
            get { return _MaxT86; }
            set { _MaxT86 = value; }
        }

        private float? _MinT86;
        public float? MinT86
        {
            get { return _MinT86; }
            set { _MinT86 = value; }
        }

        private float? _AverageT86;
        public float? AverageT86
        {
            get { return _AverageT86; }
            set { _AverageT86 = value; }
        }

        private float? _MaxT63;
        public float? MaxT63
        {
            get { return _MaxT63; }
            set { _MaxT63 = value; }
        }

        private float? _MinT63;
        public float? MinT63
        {
            get { return _MinT63; }
            set { _MinT63 = value; }
        }

        private float? _AverageT63;
        public float? AverageT63
        {
            get { return _AverageT63; }
            set { _AverageT63 = value; }
        }

        private float? _MaxTd;
        public float? MaxTd
        {
            get { return _MaxTd; }
            set { _MaxTd = value; }
        }

        private float? _MinTd;
        public float? MinTd
        {
            get { return _MinTd; }
            set { _MinTd = value; }
        }

        private float? _AverageTd;
        public float? AverageTd
        {
            get { return _AverageTd; }
            set { _AverageTd = value; }
        }

        private float? _MaxUpStrokeTime;
        /// <summary>
        /// Up-stroke figures come only from steps whose IsUp returns true and keep their previous
        /// values when no step is up.
        /// </summary>
        public float? MaxUpStrokeTime
        {
            get { return _MaxUpStrokeTime; }
            set { _MaxUpStrokeTime = value; }
        }


        private float? _MinUpStrokeTime;
        public float? MinUpStrokeTime
        {
            get { return _MinUpStrokeTime; }
            set { _MinUpStrokeTime = value; }
        }

        private float? _AverageUpStrokeTime;
        public float? AverageUpStrokeTime
        {
            get { return _AverageUpStrokeTime; }
            set { _AverageUpStrokeTime = value; }
        }

        private float? _MaxUpVelocity;
        public float? MaxUpVelocity
        {
            get { return _MaxUpVelocity; }
            set { _MaxUpVelocity = value; }
        }

        private float? _MinUpVelocity;
        public float? MinUpVelocity
        {
            get { return _MinUpVelocity; }
            set { _MinUpVelocity = value; }
        }

        private float? _AverageUpVelocity;
        public float? AverageUpVelocity
        {
            get { return _AverageUpVelocity; }
            set { _AverageUpVelocity = value; }
        }


        private float? _MaxDownStrokeTime;
        /// <summary>
        /// Down-stroke figures come from every step whose IsUp returns false.
        /// </summary>
        public float? MaxDownStrokeTime
        {
            get { return _MaxDownStrokeTime; }
            set { _MaxDownStrokeTime = value; }
        }


        private float? _MinDownStrokeTime;
        public float? MinDownStrokeTime
        {
            get { return _MinDownStrokeTime; }
            set { _MinDownStrokeTime = value; }
        }

        private float? _AverageDownStrokeTime;
        public float? AverageDownStrokeTime
        {
            get { return _AverageDownStrokeTime; }
            set { _AverageDownStrokeTime = value; }
        }

        private float? _MaxDownVelocity;
        public float? MaxDownVelocity
        {
            get { return _MaxDownVelocity; }
            set { _MaxDownVelocity = value; }
        }

        private float? _MinDownVelocity;
        public float? MinDownVelocity
        {
            get { return _MinDownVelocity; }
            set { _MinDownVelocity = value; }
        }

        private float? _AverageDownVelocity;
        public float? AverageDownVelocity
        {
            get { return _AverageDownVelocity; }
            set { _AverageDownVelocity = value; }
        }

        /// <summary>
        /// Recomputes the overall figures in one pass over StepResults and then the direction-split
        /// figures. With an empty list it returns at once and leaves every property, counts
        /// included, at its previous value.
        /// </summary>
        public void CalculateSumResults()
        {
            if (StepResults.Count > 0)
            {
                // Each per-measure count starts at the total and is decremented for each step
                // where that measure is null, leaving exactly the number of values added to its
                // sum.
                int countT63 = StepResults.Count;
                int countT86 = StepResults.Count;
                int countTd = StepResults.Count;
                // Seeding minimum and maximum from the first step keeps the comparisons right for
                // any sign, where a seed of zero would wrongly cap all-negative or all-positive
                // ranges. For nullable measures a null seed is allowed and is replaced by the
                // first non-null value inside the loop.
                StepTestStepResult firstItem = StepResults[0];
                MaxOvershoot = MinOvershoot = firstItem.MaxOvershoot;
                MaxError = MinError = firstItem.AverageError;
                MinT63 = MaxT63 = firstItem.T63;
                MinT86 = MaxT86 = firstItem.T86;
                MinTd = MaxTd = firstItem.Td;
                // Sums accumulate in double and are narrowed to float only when the averages are
                // stored.
                double overShootSum = 0;
                double errorSum = 0;
                double t63Sum = 0;
                double t86Sum = 0;
                double tdSum = 0;
                // Stays true until some step has a strictly positive overshoot; a zero overshoot
                // does not clear it. It decides the sign given to AverageOvershoot.
                bool isminus = true;
                foreach (StepTestStepResult item in StepResults)
                {
                    // Magnitudes are summed, so positive and negative overshoots do not cancel
                    // each other out.
                    overShootSum += Math.Abs(item.MaxOvershoot);
                    if (item.MaxOvershoot > 0)
                    {
                        isminus = false;
                    }
                    if (item.MaxOvershoot > MaxOvershoot)
                    {
                        MaxOvershoot = item.MaxOvershoot;
                    }
                    if (item.MaxOvershoot < MinOvershoot)
                    {
                        MinOvershoot = item.MaxOvershoot;
                    }

                    // Errors are summed with their signs, unlike overshoot.
                    errorSum += item.AverageError;
                    if (item.AverageError > MaxError)
                    {
                        MaxError = item.AverageError;
                    }
                    if (item.AverageError < MinError)
                    {
                        MinError = item.AverageError;
                    }
                    // A null T63 removes this step from the T63 count and sum only; the step still
                    // contributes to every other measure.
                    if (item.T63 == null)
                    {
                        countT63 = countT63 - 1;
                    }
                    else
                    {
                        t63Sum = t63Sum + item.T63.Value;
                        // Reached when the first step had no T63. Example: T63 values null, 5, 3
                        // give MaxT63 5, MinT63 3, countT63 2 and AverageT63 8 / 2 = 4.
                        if (MaxT63 == null)
                        {
                            MaxT63 = item.T63;
                        }
                        else
                        {
                            // Comparisons on float? are lifted: if either side is null they return
                            // false, so a null never becomes the maximum.
                            if (item.T63 > MaxT63 && item.T63 != null && MaxT63 != null)
                            {
                                MaxT63 = item.T63;
                            }
                        }
                        if (MinT63 == null)
                        {
                            MinT63 = item.T63;
                        }
                        else
                        {
                            if (item.T63 < MinT63 && item.T63 != null && MinT63 != null)
                            {
                                MinT63 = item.T63;
                            }
                        }
                    }
                    // T86 follows the same pattern as T63: a null shrinks the count and skips the
                    // sum and the range update.
                    if (item.T86 == null)
                    {
                        countT86 = countT86 - 1;

                    }
                    else
                    {
                        t86Sum = t86Sum + item.T86.Value;
                        if (MaxT86 == null)
                        {
                            MaxT86 = item.T86;
                        }
                        else
                        {
                            if (item.T86 > MaxT86 && item.T86 != null && MaxT86 != null)
                            {
                                MaxT86 = item.T86;
                            }
                        }
                        if (MinT86 == null)
                        {
                            MinT86 = item.T86;
                        }
                        else
                        {
                            if (item.T86 < MinT86 && item.T86 != null && MinT86 != null)
                            {
                                MinT86 = item.T86;
                            }
                        }
                    }

                    // Td follows the same pattern as T63 and T86.
                    if (item.Td == null)
                    {
                        countTd = countTd - 1;

                    }
                    else
                    {
                        tdSum = tdSum + item.Td.Value;
                        if (MaxTd == null)
                        {
                            MaxTd = item.Td;
                        }
                        else
                        {
                            if (item.Td > MaxTd && item.Td != null && MaxTd != null)
                            {
                                MaxTd = item.Td;
                            }
                        }
                        if (MinTd == null)
                        {
                            MinTd = item.Td;
                        }
                        else
                        {
                            if (item.Td < MinTd && item.Td != null && MinTd != null)
                            {
                                MinTd = item.Td;
                            }
                        }
                    }
                }
                // Example: overshoots -2 and -4 sum to 6 in magnitude, no value is positive, so
                // the average is -3. Overshoots -2 and 4 also sum to 6 but give 3. With mixed
                // signs the result is the mean magnitude, not the signed mean.
                AverageOvershoot = (float)(overShootSum / StepResults.Count);
                if (isminus)
                {
                    AverageOvershoot = -(float)(overShootSum / StepResults.Count);
                }
                else
                {
                    AverageOvershoot = (float)(overShootSum / StepResults.Count);
                }
                // The divisor is the full step count, never zero here because this branch requires
                // a non-empty list.
                AverageError = (float)(errorSum / StepResults.Count);
                // Divides only by the non-null count. When no step had a T86 the average is set to
                // null instead of computing 0.0 / 0, which would give NaN.
                if (countT86 != 0)
                {
                    double? average = t86Sum / countT86;
                    AverageT86 = (float?)(average.Value);
                }
                else
                {

                    AverageT86 = null;
                }
                if (countT63 != 0)
                {
                    double? average = t63Sum / countT63;
                    AverageT63 = (float?)(average.Value);
                }
                else
                {

                    AverageT63 = null;
                }
                if (countTd != 0)
                {
                    double? average = tdSum / countTd;
                    AverageTd = (float?)(average.Value);
                }
                else
                {

                    AverageTd = null;
                }
                // Stored after the loop so each count matches the divisor used for its average.
                CountT86 = countT86;
                CountT63 = countT63;
                CountTd = countTd;
                // Runs only when the list is non-empty, so the direction-split figures are not
                // refreshed for an empty list.
                CalculateSumUpAndDown();
            }
        }

        /// <summary>
        /// Splits the steps by IsUp and computes the minimum, maximum and mean of StrokeTime and
        /// Velocity for each group. A group with no steps is skipped entirely, so its properties
        /// keep earlier values rather than becoming null.
        /// </summary>
        private void CalculateSumUpAndDown()
        {
            List<StepTestStepResult> upResults = new List<StepTestStepResult>();
            List<StepTestStepResult> downResults = new List<StepTestStepResult>();
            foreach (StepTestStepResult item in StepResults)
            {
                // Each step goes into exactly one group; any step IsUp does not report as up is
                // counted as down.
                if (item.IsUp())
                {
                    upResults.Add(item);
                }
                else
                {
                    downResults.Add(item);
                }
            }

            if (upResults.Count > 0)
            {
                StepTestStepResult firstItem = upResults[0];
                // Seeded from the first up step; a null seed is replaced below by the first
                // non-null value in the group.
                MinUpStrokeTime = MaxUpStrokeTime = firstItem.StrokeTime;
                MinUpVelocity = MaxUpVelocity = firstItem.Velocity;
                double strokeTimeSum = 0;
                double velocitySum = 0;
                // Both counts start at the group size and drop once for each step missing that
                // value, so stroke time and velocity can have different divisors.
                int countStrokeTime = upResults.Count;
                int countVelocity = upResults.Count;
                foreach (StepTestStepResult item in upResults)
                {
                    // A null StrokeTime leaves the step out of the stroke-time sum and count only;
                    // the same step can still contribute its velocity.
                    if (item.StrokeTime == null)
                    {
                        countStrokeTime = countStrokeTime - 1;
                    }
                    else
                    {
                        strokeTimeSum = strokeTimeSum + item.StrokeTime.Value;
                        if (MaxUpStrokeTime == null)
                        {
                            MaxUpStrokeTime = item.StrokeTime;
                        }
                        else
                        {
                            if (item.StrokeTime > MaxUpStrokeTime && item.StrokeTime != null && MaxUpStrokeTime != null)
                            {
                                MaxUpStrokeTime = item.StrokeTime;
                            }
                        }
                        if (MinUpStrokeTime == null)
                        {
                            MinUpStrokeTime = item.StrokeTime;
                        }
                        else
                        {
                            if (item.StrokeTime < MinUpStrokeTime && item.StrokeTime != null && MinUpStrokeTime != null)
                            {
                                MinUpStrokeTime = item.StrokeTime;
                            }
                        }
                    }
                    // Velocity is handled independently of stroke time with the same null-skipping
                    // rule.
                    if (item.Velocity == null)
                    {
                        countVelocity = countVelocity - 1;
                    }
                    else
                    {
                        velocitySum = velocitySum + item.Velocity.Value;
                        if (MaxUpVelocity == null)
                        {
                            MaxUpVelocity = item.Velocity;
                        }
                        else
                        {
                            if (item.Velocity > MaxUpVelocity && item.Velocity != null && MaxUpVelocity != null)
                            {
                                MaxUpVelocity = item.Velocity;
                            }
                        }
                        if (MinUpVelocity == null)
                        {
                            MinUpVelocity = item.Velocity;
                        }
                        else
                        {
                            if (item.Velocity < MinUpVelocity && item.Velocity != null && MinUpVelocity != null)
                            {
                                MinUpVelocity = item.Velocity;
                            }
                        }
                    }
                }
                // Example: up stroke times 2, null and 4 give countStrokeTime 2, sum 6 and
                // AverageUpStrokeTime 3. A count of zero means no up step had a stroke time, and
                // the average becomes null.
                if (countStrokeTime != 0)
                {

                    double? average = strokeTimeSum / countStrokeTime;
                    AverageUpStrokeTime = (float?)(average.Value);
                }
                else
                {

                    AverageUpStrokeTime = null;
                }
                // Zero means no up step had a velocity, so the average is null rather than NaN.
                if (countVelocity != 0)
                {
                    double? average = velocitySum / countVelocity;
                    AverageUpVelocity = (float?)(average.Value);
                }
                else
                {

                    AverageUpVelocity = null;
                }
            }
            // The down group mirrors the up group step for step, differing only in which
            // properties it writes.
            if (downResults.Count > 0)
            {
                StepTestStepResult firstItem = downResults[0];
                // Seeded from the first down step, with the same null-seed replacement as the up
                // group.
                MinDownStrokeTime = MaxDownStrokeTime = firstItem.StrokeTime;
                MinDownVelocity = MaxDownVelocity = firstItem.Velocity;
                double strokeTimeSum = 0;
                double velocitySum = 0;
                int countStrokeTime = downResults.Count;
                int countVelocity = downResults.Count;
                foreach (StepTestStepResult item in downResults)
                {
                    // A null down stroke time shrinks only the stroke-time divisor for this group.
                    if (item.StrokeTime == null)
                    {
                        countStrokeTime = countStrokeTime - 1;
                    }
                    else
                    {
                        strokeTimeSum = strokeTimeSum + item.StrokeTime.Value;
                        if (MaxDownStrokeTime == null)
                        {
                            MaxDownStrokeTime = item.StrokeTime;
                        }
                        else
                        {
                            if (item.StrokeTime > MaxDownStrokeTime && item.StrokeTime != null && MaxDownStrokeTime != null)
                            {
                                MaxDownStrokeTime = item.StrokeTime;
                            }
                        }
                        if (MinDownStrokeTime == null)
                        {
                            MinDownStrokeTime = item.StrokeTime;
                        }
                        else
                        {
                            if (item.StrokeTime < MinDownStrokeTime && item.StrokeTime != null && MinDownStrokeTime != null)
                            {
                                MinDownStrokeTime = item.StrokeTime;
                            }
                        }
                    }
                    // A null down velocity shrinks only the velocity divisor for this group.
                    if (item.Velocity == null)
                    {
                        countVelocity = countVelocity - 1;
                    }
                    else
                    {
                        velocitySum = velocitySum + item.Velocity.Value;
                        if (MaxDownVelocity == null)
                        {
                            MaxDownVelocity = item.Velocity;
                        }
                        else
                        {
                            if (item.Velocity > MaxDownVelocity && item.Velocity != null && MaxDownVelocity != null)
                            {
                                MaxDownVelocity = item.Velocity;
                            }
                        }
                        if (MinDownVelocity == null)
                        {
                            MinDownVelocity = item.Velocity;
                        }
                        else
                        {
                            if (item.Velocity < MinDownVelocity && item.Velocity != null && MinDownVelocity != null)
                            {
                                MinDownVelocity = item.Velocity;
                            }
                        }
                    }
                }
                // Zero means no down step had a stroke time, so the average is null.
                if (countStrokeTime != 0)
                {
                    double? average = strokeTimeSum / countStrokeTime;
                    AverageDownStrokeTime = (float?)(average.Value);
                }
                else
                {
                    AverageDownStrokeTime = null;
                }
                // Zero means no down step had a velocity, so the average is null.
                if (countVelocity != 0)
                {
                    double? average = velocitySum / countVelocity;
                    AverageDownVelocity = (float?)(average.Value);
                }
                else
                {
                    AverageDownVelocity = null;
                }
            }
        }
    }
}
