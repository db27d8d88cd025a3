/*
 * Carries the summary figures of a PFC test: hysteresis and linearity as nullable values, errors
 * as plain floats, and the per-step results from which CalculateSumResults derives the error
 * summary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using SytaNix;
namespace DataAnalysisModule
{
    public class PFCTestResult : TestResult
    {
        public float? MaxHysteresis { get; set; }
        public float? MinHysteresis { get; set; }
        public float? AverageHysteresis { get; set; }
        public float MaxError { get; set; }
        public float? MaxLinearity { get; set; }
        public float? MinLinearity { get; set; }
        public float? AverageLinearity { get; set; }
        public float MinError { get; set; }
        public float AverageError { get; set; }
        public List<PFCTestStepResult> StepResults { get; set; }

        public PFCTestResult()
        {
            StepResults = new List<PFCTestStepResult>();
            float? emptyValue = null;
            AverageHysteresis = emptyValue;
            MinHysteresis = MinHysteresis = emptyValue;
        }
        /// <summary>
        /// 整个桢中所有步中的最大误差值
        /// </summary>
        public void CalculateSumResults()
        {
            // With no steps, the error values keep whatever they held, 0 unless set earlier.
            if (StepResults.Count <= 0)
            {
                return;
            }
            // Seeding from the first step lets the comparisons work for values of any sign. The
            // average is the unweighted mean of the step averages: steps with max 2 and 5, min -1
            // and 0, and averages 1 and 3 give 5, -1 and 2.
            var firstStepRes = StepResults[0];
            MaxError = firstStepRes.MaxError;
            MinError = firstStepRes.MinError;
            double averageErrorSum = 0;
            foreach (var stepRes in StepResults)
            {
                if (stepRes.MaxError > MaxError)
                {
                    MaxError = stepRes.MaxError;
                }
                if (stepRes.MinError < MinError)
                {
                    MinError = stepRes.MinError;
                }
                averageErrorSum += stepRes.AverageError;
            }
            AverageError = (float)(averageErrorSum / StepResults.Count);
        }
    }
}
