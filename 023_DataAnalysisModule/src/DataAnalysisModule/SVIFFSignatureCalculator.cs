/*
 * Sends each test kind of an SVIFF signature to a shared static result calculator and always tags
 * it with SignatureSource.SVIFF. Step and ramp results pass on the given layout node. Extended and
 * standard results pass null for it and ignore their source argument. The PFC override has an
 * empty body, so PFC results are not computed here.
 */
using System.Collections.Generic;
using System.Xml;

namespace DataAnalysisModule
{
    public class SVIFFSignatureCalculator : BaseSignatureCalculator
    {
        #region Private Methods

        protected override void CalculateStepTestResult(List<XmlElement> stepNodes, XmlNode LayoutNode = null)
        {
            StepTestResultCalculator.CalculateTestResult(stepNodes, SignatureSource.SVIFF, LayoutNode);
        }

        protected override void CalculateRampTestResult(XmlElement settingNode, XmlElement generalResultsNode, List<XmlElement> stepNodes, XmlNode LayoutNode = null)
        {
            // Unlike the step calculator, the ramp calculator also receives the value of hv.ij.a()
            // as its fifth argument.
            RampTestResultCalculator.CalculateTestResult(settingNode, generalResultsNode, stepNodes, SignatureSource.SVIFF, hv.ij.a(), LayoutNode);
        }

        protected override void CalculatePFCTestResult(XmlElement settingNode, XmlElement generalResultsNode, List<XmlElement> stepNodes, XmlNode LayoutNode = null)
        {
            
        }

        protected override void CalculateExtendedSigTestResult(XmlNode settingNode, XmlElement generalResultsNode, List<XmlElement> stepNodes, XmlNode LayoutNode = null, SignatureSource source = SignatureSource.SVIFF)
        {
            // The source parameter is ignored and SVIFF is passed in its place, so callers cannot
            // choose the source through this override.
            ExtendedSignatureTestResultCalculator.CalculateTestResult(settingNode, generalResultsNode, stepNodes, SignatureSource.SVIFF, null);
        }

        /// <summary>
        /// As for the extended signature, SVIFF is always passed, and so is a null layout node.
        /// </summary>
        protected override void CalculateStandardSigTestResult(XmlNode settingNode, XmlElement generalResultsNode, List<XmlElement> stepNodes, XmlNode LayoutNode = null, SignatureSource source = SignatureSource.SVIFF)
        {
            StandardSignatureTestResultCalculator.CalculateTestResult(settingNode, generalResultsNode, stepNodes, SignatureSource.SVIFF, null);
        }

        #endregion

    }
}
