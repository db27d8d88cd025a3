using System;
using SytaNix;

namespace DataAnalysisModule
{
    /// <summary>
    /// Friction of two signature lines given as comma-separated x,y pairs.
    /// </summary>
    public static class FrictionAnalysisTool
    {
        /// <summary>
        /// Highest, lowest and average friction, in pressure units, over the positions both lines
        /// share; null when they share none.
        /// </summary>
        public static float[] InterpolationCalculateOVDFriction(string sline1, string sline2)
        {
            float[] line1 = ToolUtility.ConvertCulturefloatArray(sline1.TrimEnd(',').Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
            float[] line2 = ToolUtility.ConvertCulturefloatArray(sline2.TrimEnd(',').Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
            float[] result = SignatureTestResultCalculatorUtil.ComputeExtSig(line1, line2, -1f, -1f, 0f, 100f, true);
            if (result == null)
            {
                return null;
            }
            float max = Math.Max(result[3], result[4]);
            return new float[] { max, result[6], result[5] };
        }
    }
}
