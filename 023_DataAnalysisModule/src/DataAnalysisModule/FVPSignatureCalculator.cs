/*
 * Routes the calculation for each signature test type to a shared static calculator. Each
 * forwarding override passes the FVP source and null as the last argument. The base class decides
 * which override to call; the overrides only hand on the settings, general results and step nodes
 * they receive.
 */
using System.Collections.Generic;
using System.Xml;
using SytaNix.Build;
namespace DataAnalysisModule
{
    public class FVPSignatureCalculator : BaseSignatureCalculator
    {
        protected override void CalculateStepTestResult(List<XmlElement> stepNodes, XmlNode LayoutNode = null)
        {
            StepTestResultCalculator.CalculateTestResult(stepNodes, SignatureSource.FVP, null);
        }
        protected override void CalculateRampTestResult(XmlElement settingNode, XmlElement generalResultsNode, List<XmlElement> stepNodes, XmlNode LayoutNode = null)
        {
            // Ramp results also take the standard unit from BuildValveDatas.m1StandUnit.
            RampTestResultCalculator.CalculateTestResult(settingNode, generalResultsNode, stepNodes, SignatureSource.FVP, BuildValveDatas.m1StandUnit, null);
        }
        protected override void CalculatePFCTestResult(XmlElement settingNode, XmlElement generalResultsNode, List<XmlElement> stepNodes, XmlNode LayoutNode = null)
        {
        }
        /// <summary>
        /// The source parameter defaults to AP but is not used; FVP is passed whatever the caller
        /// supplies.
        /// </summary>
        protected override void CalculateStandardSigTestResult(XmlNode settingNode, XmlElement generalResultsNode, List<XmlElement> stepNodes, XmlNode LayoutNode = null, SignatureSource source = SignatureSource.AP)
        {
            StandardSignatureTestResultCalculator.CalculateTestResult(settingNode, generalResultsNode, stepNodes, SignatureSource.FVP, null);
        }
        protected override void CalculateExtendedSigTestResult(XmlNode settingNode, XmlElement generalResultsNode, List<XmlElement> stepNodes, XmlNode LayoutNode = null, SignatureSource source = SignatureSource.FVP)
        {
            ExtendedSignatureTestResultCalculator.CalculateTestResult(settingNode, generalResultsNode, stepNodes, SignatureSource.FVP, null);
        }
    }
}
