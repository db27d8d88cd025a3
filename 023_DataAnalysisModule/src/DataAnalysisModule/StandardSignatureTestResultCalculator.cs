using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace DataAnalysisModule
{
    /// <summary>
    /// Standard signature results: the spring range and the friction of the two signature lines,
    /// written to the general results.
    /// </summary>
    public static class StandardSignatureTestResultCalculator
    {
        /// <summary>
        /// Needs two steps whose Points hold pressure, position pairs, one line each way. The
        /// spring range is the average pressure of both lines at the lowest and the highest
        /// position they share; friction is half the pressure gap at the same position, in
        /// pressure units (the _pres attributes) and in percent of the spring range span.
        /// </summary>
        public static void CalculateTestResult(XmlNode settingNode, XmlElement generalResultsElement, List<XmlElement> stepNodes, SignatureSource source, XmlNode LayoutNode)
        {
            if (stepNodes.Count < 2 || generalResultsElement == null)
            {
                return;
            }
            float[] line1 = SignatureLineExtractUtil.ReadValues(stepNodes[0], BizPhysics.STEP_VALUES);
            float[] line2 = SignatureLineExtractUtil.ReadValues(stepNodes[1], BizPhysics.STEP_VALUES);
            if (line1 == null || line2 == null)
            {
                return;
            }
            float[] friction = FrictionAnalysisTool.Friction(line1, line2);
            if (friction == null)
            {
                return;
            }
            float lo = Math.Max(SignatureTestResultCalculatorUtil.MinY(line1), SignatureTestResultCalculatorUtil.MinY(line2));
            float hi = Math.Min(SignatureTestResultCalculatorUtil.MaxY(line1), SignatureTestResultCalculatorUtil.MaxY(line2));
            float lowSpring = (SignatureTestResultCalculatorUtil.InterpolateX(line1, lo) + SignatureTestResultCalculatorUtil.InterpolateX(line2, lo)) / 2f;
            float highSpring = (SignatureTestResultCalculatorUtil.InterpolateX(line1, hi) + SignatureTestResultCalculatorUtil.InterpolateX(line2, hi)) / 2f;
            float span = Math.Abs(highSpring - lowSpring);

            float maxFriction = friction[0];
            float minFriction = friction[1];
            float aveFriction = friction[2];
            Set(generalResultsElement, ModuleStringUtil.XPath.Signature.SpringRangeLow, lowSpring);
            Set(generalResultsElement, ModuleStringUtil.XPath.Signature.SpringRangeHigh, highSpring);
            Set(generalResultsElement, ModuleStringUtil.XPath.Signature.MaxFrictionPress, maxFriction);
            Set(generalResultsElement, ModuleStringUtil.XPath.Signature.MinFrictionPress, minFriction);
            Set(generalResultsElement, ModuleStringUtil.XPath.Signature.AverageFrictionPress, aveFriction);
            if (span < SignatureTestResultCalculatorUtil.SIG_PRESION)
            {
                return;
            }
            Set(generalResultsElement, ModuleStringUtil.XPath.Signature.MaxFriction, maxFriction / span * 100f);
            Set(generalResultsElement, ModuleStringUtil.XPath.Signature.MinFriction, minFriction / span * 100f);
            Set(generalResultsElement, ModuleStringUtil.XPath.Signature.AverageFriction, aveFriction / span * 100f);
        }

        private static void Set(XmlElement element, string name, float value)
        {
            element.SetAttribute(name, string.Format(CultureInfo.InvariantCulture, BizPhysics.FORMAT_RESULT, value));
        }
    }
}
