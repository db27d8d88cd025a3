/*
 * Holds fixed, ordered lists of result property names built from Credential constants, one each
 * for step-test summary, step-test detail, ramp, PFC ramp and signature results. The fields are
 * static readonly, so they cannot be reassigned. Any caller can still overwrite an element, and
 * every other reader would then see the change.
 */
using hv;

namespace DataAnalysisModule
{
    /// <summary>
    /// All members are static, so the lists are read without creating an instance.
    /// </summary>
    public class ReportConstants
    {
        //the properties in classes of SVIStepTestResultItem
        public static readonly string[] StepTest_ResultSummaryProperties = new string[] { 
            Credential.SIG_AXIS,
            Credential.SIG_DIRECTION,
            Credential.SIG_STEP,
            Credential.SIG_POINT_NO,
            Credential.SIG_PERCENT,
            Credential.SIG_AVE_DEVIATION_STEP,
            Credential.SIG_MAX_DEVIATION,
            Credential.SIG_MIN_DEVIATION,
            Credential.SIG_ABS_MAX_DEVIATION,
            Credential.SIG_LINEARITY,
            Credential.SIG_MAX_OLOAD,
            Credential.SIG_MIN_OLOAD,
            Credential.SIG_AVE_OLOAD,
            Credential.SIG_DELTA_OLOAD,
            Credential.SIG_DELTA_SPAN   
        };

        //the properties in classes of SVIStepTestResultItem
        public static readonly string[] StepTest_ResultDetailProperties = new string[] { 
            Credential.SIG_AXIS, 
            Credential.SIG_STEP,
            Credential.SIG_POS,
            Credential.SIG_RULER_UP,
            Credential.SIG_RULER_DOWN,
            Credential.SIG_AVE,
            Credential.SIG_OLOAD
        };

        //Ramp result item properties, float? might not be nullable
        public static readonly string[] RampTest_ResultProperties = new string[] 
        {
            Credential.SIG_LVDT, 
            Credential.SIG_PRESSURE,
            Credential.SIG_ENCODER, 
            Credential.SIG_AXIS, 
            Credential.SIG_DIRECTION, 
            Credential.SIG_STEP,
            Credential.SIG_HYSTERESIS_HURST_FREY_MAX,
            Credential.SIG_HYSTERESIS_HURST_FREY_MIN,
            Credential.SIG_HYSTERESIS_HURST_FREY_AVG
        };

        //PFC ramp test result item properties, float? might not be nullable
        public static readonly string[] PFCTest_ResultProperties = new string[] 
        {
            Credential.SIG_LVDT, 
            Credential.SIG_PRESSURE,
            Credential.SIG_ENCODER, 
            Credential.SIG_AXIS, 
            Credential.SIG_DIRECTION, 
            Credential.SIG_STEP,
            Credential.SIG_HYSTERESIS_HURST_FREY_MAX,
            Credential.SIG_HYSTERESIS_HURST_FREY_MIN,
            Credential.SIG_HYSTERESIS_HURST_FREY_AVG
        };

        /// <summary>
        /// The ramp and PFC lists hold the same nine names in the same order. This list has no axis
        /// or step entry and adds hysteresis, linearity and error-band names.
        /// </summary>
        public static readonly string[] SigTest_ResultProperties = new string[] 
        {
            Credential.SIG_DIRECTION, 
            Credential.SIG_DELTA_SPAN,
            Credential.SIG_HYSTERESIS,
            Credential.SIG_DELTA_OLOAD,
            Credential.SIG_PROXIMITY_CHARACTERISION,
            Credential.SIG_LINEARITY,
            Credential.SIG_ERROR_BAND,
            Credential.SIG_ERROR_BAND_UNIT
        };
    }
}
