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
            return Friction(ToolUtility.ParseFloatList(sline1), ToolUtility.ParseFloatList(sline2));
        }

        /// <summary>
        /// As InterpolationCalculateOVDFriction, for lines given as flat x,y arrays.
        /// </summary>
        internal static float[] Friction(float[] line1, float[] line2)
        {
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
