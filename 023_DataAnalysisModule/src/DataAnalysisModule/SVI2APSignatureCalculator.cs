/*
 * Hooks the shared result calculators into the base calculator for AP signatures. Step and ramp
 * results use SignatureSource.AP and PFC uses SVI3, while standard and extended signatures take
 * whatever source the caller passes. Extended signatures go through the SVI3-specific extended
 * calculator. After either signature calculation, GetNAConditions decides whether SetResultForNA
 * rewrites the general results. SVI3SignatureCalculator inherits all of this.
 */
using System.Xml;
using System.Collections.Generic;
using SytaNix;
using SytaNix.Signature;

namespace DataAnalysisModule
{
    public class SVI2APSignatureCalculator : BaseSignatureCalculator
    {
        protected override void CalculateStepTestResult(List<XmlElement> stepNodes, XmlNode LayoutNode = null)
        {
            StepTestResultCalculator.CalculateTestResult(stepNodes, SignatureSource.AP, LayoutNode);
        }

        protected override void CalculateRampTestResult(XmlElement settingNode, XmlElement generalResultsNode, List<XmlElement> stepNodes, XmlNode LayoutNode = null)
        {
            RampTestResultCalculator.CalculateTestResult(settingNode, generalResultsNode, stepNodes, SignatureSource.AP, string.Empty, LayoutNode);
        }

        protected override void CalculatePFCTestResult(XmlElement settingNode, XmlElement generalResultsNode, List<XmlElement> stepNodes, XmlNode LayoutNode = null)
        {
            // PFC results use the SVI3 source here too, matching SVI3SignatureCalculator's
            // override.
            PFCTestResultCalculator.CalculateTestResult(settingNode, generalResultsNode, stepNodes, SignatureSource.SVI3, string.Empty, LayoutNode);
        }

        protected override void CalculateStandardSigTestResult(XmlNode settingNode, XmlElement generalResultsNode, List<XmlElement> stepNodes, XmlNode LayoutNode = null, SignatureSource source = SignatureSource.AP)
        {
            StandardSignatureTestResultCalculator.CalculateTestResult(settingNode, generalResultsNode, stepNodes, source, LayoutNode);
            // This runs after the calculator, so when the NA conditions hold, the values
            // SetResultForNA writes are the ones left in generalResultsNode.
            if (this.GetNAConditions(settingNode, generalResultsNode))
            {
                this.SetResultForNA(generalResultsNode);
            }
        }

        protected override void CalculateExtendedSigTestResult(XmlNode settingNode, XmlElement generalResultsNode, List<XmlElement> stepNodes, XmlNode LayoutNode = null, SignatureSource source = SignatureSource.AP)
        {
            int appVersion = 0;
            if (!int.TryParse(this.GetAttributeValue(settingNode, ConstValue.TAG_APP_VERSION), out appVersion))
            {
                appVersion = 30105;
            }

            ExtendedSignatureTestResultCalculator.CalculateTestResultForSVI3(settingNode, generalResultsNode, stepNodes, LayoutNode, source);
            if (this.GetNAConditions(settingNode, generalResultsNode))
            {
                this.SetResultForNA(generalResultsNode);
            }
        }

        /// <summary>
        /// Returns an empty string rather than null when the attribute is absent.
        /// </summary>
        private string GetAttributeValue(XmlNode node, string attribName)
        {
            string result = string.Empty;
            if (node.Attributes[attribName] == null)
            {
                return result;
            }

            return node.Attributes[attribName].Value;
        }
    }
}
