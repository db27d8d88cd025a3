/*
 * Holds summary figures for a ramp test: nullable hysteresis and linearity statistics, plain float
 * error statistics, and a list of per-step results. The hysteresis and linearity values are only
 * stored here and are set from outside. CalculateSumResults recomputes the overall max, min and
 * average error from the step list, overwriting the error properties.
 */
namespace DataAnalysisModule
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Ramp结果数据
    /// </summary>
    public class RampTestResult : TestResult
    {
        /// <summary>
        /// Hysteresis and linearity are nullable, so an unset value can be told apart from zero.
        /// The error fields are plain floats and read 0 until assigned.
        /// </summary>
        private float? _maxHysteresis;
        private float? _minHysteresis;
        private float? _averageHysteresis;
        private float _maxError;
        private float? _maxLinearity;
        private float? _minLinearity;
        private float? _averageLinearity;
        private float _minError;
        private float _averageError;
        private List<RampTestStepResult> _stepResults;
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public RampTestResult()
        {
            // A new object starts with an empty step list, so calling CalculateSumResults right
            // away changes nothing.
            _stepResults = new List<RampTestStepResult>();
            _averageHysteresis = _minHysteresis = _maxHysteresis = null;
        }
        /// <summary>
        /// 最大回差，单位%
        /// </summary>
        public float? MaxHysteresis
        {
            get { return _maxHysteresis; }
            set { _maxHysteresis = value; }
        }
        /// <summary>
        /// 最小回差，单位%
        /// </summary>
        public float? MinHysteresis
        {
            get { return _minHysteresis; }
            set { _minHysteresis = value; }
        }
        /// <summary>
        /// 平均回差，单位%
        /// </summary>
        public float? AverageHysteresis
        {
            get { return _averageHysteresis; }
            set { _averageHysteresis = value; }
        }
        /// <summary>
        /// 最大误差，单位%
        /// </summary>
        public float MaxError
        {
            get { return _maxError; }
            set { _maxError = value; }
        }
        /// <summary>
        /// 最大线性度，单位%
        /// </summary>
        public float? MaxLinearity
        {
            get { return _maxLinearity; }
            set { _maxLinearity = value; }
        }
        /// <summary>
        /// 最小线性度，单位%
        /// </summary>
        public float? MinLinearity
        {
            get { return _minLinearity; }
            set { _minLinearity = value; }
        }
        /// <summary>
        /// 平均线性度，单位%
        /// </summary>
        public float? AverageLinearity
        {
            get { return _averageLinearity; }
            set { _averageLinearity = value; }
        }
        /// <summary>
        /// 最小误差，单位%
        /// </summary>
        public float MinError
        {
            get { return _minError; }
            set { _minError = value; }
        }
        /// <summary>
        /// 平均误差，单位%
        /// </summary>
        public float AverageError
        {
            get { return _averageError; }
            set { _averageError = value; }
        }
        /// <summary>
        /// ramp上行下行各段的汇总数据
        /// </summary>
        public List<RampTestStepResult> StepResults
        {
            get { return _stepResults; }
            // Assigning null here makes CalculateSumResults throw when it reads Count.
            set { _stepResults = value; }
        }
        /// <summary>
        /// 汇总上行下行信号的结果 
        /// </summary>
        public void CalculateSumResults()
        {
            // With no steps the method returns early, leaving the error properties as they were
            // and avoiding a division by zero in the average.
            if (StepResults.Count <= 0)
            {
                return;
            }
            RampTestStepResult firstStep = StepResults[0];
            // 最大误差最小误差
            MaxError = firstStep.MaxError;
            MinError = firstStep.MinError;
            // The average is summed in double and divided by the step count, giving an unweighted
            // mean of step averages. For example, step averages 1.0 and 3.0 give 2.0, however many
            // samples each step held.
            double averageErrorSum = 0;
            foreach (RampTestStepResult stepResult in StepResults)
            {
                if (stepResult.MaxError > this.MaxError) this.MaxError = stepResult.MaxError;
                if (stepResult.MinError < this.MinError) this.MinError = stepResult.MinError;
                averageErrorSum += stepResult.AverageError;
            }
            this.AverageError = (float)(averageErrorSum / StepResults.Count);
        }
    }
}
