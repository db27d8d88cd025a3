/*
 * Plugs the shared step, ramp, standard-signature and extended-signature calculators into the base
 * calculator's hooks, tagging each call with SignatureSource.SVI1K. SVI1KSignatureImporter creates
 * this class as its Calculator.
 */
using System.Xml;
using System.Collections.Generic;
using SytaNix.Signature;

namespace DataAnalysisModule
{
    public class SVI1KSignatureCalculator : BaseSignatureCalculator
    {
        protected override void CalculateStepTestResult(List<XmlElement> stepNodes, XmlNode LayoutNode = null)
        {
            StepTestResultCalculator.CalculateTestResult(stepNodes, SignatureSource.SVI1K);
        }

        protected override void CalculateRampTestResult(XmlElement settingNode, XmlElement generalResultsNode, List<XmlElement> stepNodes, XmlNode LayoutNode = null)
        {
            // The empty string fills the same argument slot that the AP and SVI3 calculators also
            // pass as string.Empty. LayoutNode is not forwarded here or for step tests.
            RampTestResultCalculator.CalculateTestResult(settingNode, generalResultsNode, stepNodes, SignatureSource.SVI1K, string.Empty);
        }

        protected override void CalculatePFCTestResult(XmlElement settingNode, XmlElement generalResultsNode, List<XmlElement> stepNodes, XmlNode LayoutNode = null)
        {
        }

        protected override void CalculateStandardSigTestResult(XmlNode settingNode, XmlElement generalResultsNode, List<XmlElement> stepNodes, XmlNode LayoutNode = null, SignatureSource source = SignatureSource.AP)
        {
            // The source argument is ignored, so standard and extended results are always computed
            // as SVI1K; LayoutNode is passed through.
            StandardSignatureTestResultCalculator.CalculateTestResult(settingNode, generalResultsNode, stepNodes, SignatureSource.SVI1K, LayoutNode);
        }

        protected override void CalculateExtendedSigTestResult(XmlNode settingNode, XmlElement generalResultsNode, List<XmlElement> stepNodes, XmlNode LayoutNode, SignatureSource source = SignatureSource.AP)
        {
            ExtendedSignatureTestResultCalculator.CalculateTestResult(settingNode, generalResultsNode, stepNodes, SignatureSource.SVI1K, LayoutNode);
        }
    }
}
