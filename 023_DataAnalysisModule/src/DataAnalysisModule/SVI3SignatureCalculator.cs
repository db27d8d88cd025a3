/*
 * Handles SVI3 signatures by reusing the AP calculator and overriding only ramp and PFC results.
 * Ramp results switch to SignatureSource.SVI3, and PFC makes the same call as the base. Step,
 * standard and extended results, including the NA override, are inherited unchanged.
 */
using System.Xml;
using System.Collections.Generic;
using SytaNix;
using SytaNix.Signature;

namespace DataAnalysisModule
{
    /// <summary>
    /// svi3签名计算类
    /// </summary>
    public class SVI3SignatureCalculator : SVI2APSignatureCalculator
    {
        protected override void CalculateRampTestResult(XmlElement settingNode, XmlElement generalResultsNode, List<XmlElement> stepNodes, XmlNode LayoutNode = null)
        {
            RampTestResultCalculator.CalculateTestResult(settingNode, generalResultsNode, stepNodes, SignatureSource.SVI3, string.Empty, LayoutNode);
        }

        protected override void CalculatePFCTestResult(XmlElement settingNode, XmlElement generalResultsNode, List<XmlElement> stepNodes, XmlNode LayoutNode)
        {
            PFCTestResultCalculator.CalculateTestResult(settingNode, generalResultsNode, stepNodes, SignatureSource.SVI3, string.Empty, LayoutNode);
        }
    }
}
