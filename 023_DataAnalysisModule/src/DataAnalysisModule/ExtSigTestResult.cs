/*
 * Holds the nullable spring-range and friction figures of an extended signature test alongside the
 * base test result, so each figure can stay null when it was not computed.
 */
using SytaNix;
namespace DataAnalysisModule
{
    /// <summary>
    /// diag graph 中对应 ExtendedSignatureTestResult
    /// </summary>
    public class ExtSigTestResult : TestResult
    {
        public float? HighSpringRange { get; set; }
        public float? LowSpringRange { get; set; }
        public float? MaxFrictionPress { get; set; }
        public float? MaxFriction { get; set; }
        public float? MinFrictionPress { get; set; }
        public float? MinFriction { get; set; }
        public float? AverageFrictionPress { get; set; }
        public float? AverageFriction { get; set; }
        public ExtSigTestResult()
        {
            // Friction values start as null; the spring ranges keep the nullable default, which is
            // also null.
            float? emptyValue = null;
            MinFrictionPress = emptyValue;
            MaxFriction = AverageFriction = MinFriction = MaxFrictionPress = AverageFrictionPress = emptyValue;
        }
    }
}
