/*
 * Computes ramp-test results for a two-step signature and writes them into the XML in place.
 * CalRampTest reads the zero and full-scale settings. It then parses the comma-separated samples
 * of the first two step elements, preferring corrected data and falling back to signature data. It
 * can rescale those samples, and writes hysteresis and linearity onto the general results element.
 * Each step element gets its signal direction and its max, mean and min error. Two early exits
 * write a placeholder string instead of error numbers. The public overloads only forward to
 * CalRampTest, and the shorter one passes a null layout, so no rescaling happens.
 */
namespace DataAnalysisModule
{
	using System;
	using System.Collections.Generic;
    using System.Xml;
    using System.Globalization;
	/// <summary>
	/// 计算SVI二代结果
	/// </summary>
	public class PFCTestResultCalculator
	{
        /// <summary>
        /// Expects at least two step elements: index 0 is handled as the up step and index 1 as the
        /// down step. Each must contain a node matching the corrected or signature XPath; otherwise
        /// SelectSingleNode returns null and reading InnerText throws. Nothing is returned, and all
        /// results land as attributes on the passed elements.
        /// </summary>
        private static void CalRampTest(XmlElement settingElement, XmlElement generalResultsElement, List<XmlElement> stepNodes, XmlNode LayoutNode)
        {
            XmlAttribute zeroAttr = settingElement.Attributes[StringResource.ZeroAttr()];
            XmlAttribute fullScaleAttr = settingElement.Attributes[StringResource.FullScaleAttr()];
            bool increaseFlage = false;
            float zero = 2;
            float fullScale = 1;
            // The single | evaluates both null checks. If either attribute is missing, the
            // defaults 2 and 1 stay and increaseFlage forces the not-applicable path below, so no
            // numbers are computed unless both settings are present.
            if (zeroAttr == null | fullScaleAttr == null)
            {
                increaseFlage = true;
            }
            else
            {
                zero = SytaNix.ToolUtility.FloatCultureParse(settingElement.Attributes[StringResource.ZeroAttr()].Value);
                fullScale = SytaNix.ToolUtility.FloatCultureParse(settingElement.Attributes[StringResource.FullScaleAttr()].Value);
            }
            // Errors are only computed when fullScale exceeds zero by at least 0.01. For example,
            // zero 20 and fullScale 4 give a shift of -16, which takes the N/A path.
            float shift = fullScale - zero;

            XmlElement upSignalElement = stepNodes[0] as XmlElement;
            // The corrected-data node takes priority; the signature node is used only when no
            // corrected node exists under the step.
            XmlNode upSignalNode = upSignalElement.SelectSingleNode(StringResource.CorrectedTestXPath());
            if (upSignalNode == null)
            {
                upSignalNode = upSignalElement.SelectSingleNode(StringResource.SignatureTestXPath());
            }
            XmlElement downSignalElement = stepNodes[1] as XmlElement;
            XmlNode downSignalNode = downSignalElement.SelectSingleNode(StringResource.CorrectedTestXPath());
            if (downSignalNode == null)
            {
                downSignalNode = downSignalElement.SelectSingleNode(StringResource.SignatureTestXPath());
            }     
            // TrimEnd drops a trailing comma and RemoveEmptyEntries drops empty fields, so text
            // such as 1,2,,3, yields the three entries 1, 2 and 3.
            string[] upValue = upSignalNode.InnerText.TrimEnd(',').Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string[] downValue = downSignalNode.InnerText.TrimEnd(',').Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            // 转换成浮点数的格式
            float[] upSignalFloatArray = SytaNix.ToolUtility.ConvertCulturefloatArray(upValue); ;
            float[] downSignalFloatArray = SytaNix.ToolUtility.ConvertCulturefloatArray(downValue);
            string naString;
           // On the not-applicable path the direction is still recorded for each step from its
           // parsed samples. All three error attributes get the not-applicable string, and the
           // general hysteresis and linearity attributes are not written at all.
           if (shift<0.01|increaseFlage)
            {
                naString = StringResource.NotApplicableValue();
                upSignalElement.SetAttribute(StringResource.StepSignalType(),
                    RampTestResultCalculatorUtil.IsUp(upSignalFloatArray) ? StringResource.UpSignalType() : StringResource.DownSignalType());
                upSignalElement.SetAttribute(StringResource.MaxErrorAttr(), naString);
                upSignalElement.SetAttribute(StringResource.MeanErrorAttr(), naString);
                upSignalElement.SetAttribute(StringResource.MinErrorAttr(), naString);

                downSignalElement.SetAttribute(StringResource.StepSignalType(),
                    RampTestResultCalculatorUtil.IsUp(downSignalFloatArray) ? StringResource.UpSignalType() : StringResource.DownSignalType());
                downSignalElement.SetAttribute(StringResource.MaxErrorAttr(), naString);
                downSignalElement.SetAttribute(StringResource.MeanErrorAttr(), naString);
                downSignalElement.SetAttribute(StringResource.MinErrorAttr(), naString);
                return;
            }

            // These assignments do not copy the arrays: the Convert variables refer to the same
            // arrays. The truncation and scaling below therefore also change upSignalFloatArray
            // and downSignalFloatArray, and the later IsUp and CalError calls see the scaled
            // values.
            float[] upSignalFloatConvert = upSignalFloatArray;
            float[] downSignalFloatConvert = downSignalFloatArray;
            float factor = 1;
            // A layout element with more than one attribute switches on raw-count handling. Each
            // sample is cast to a 16-bit integer, dropping the fraction toward zero, and the
            // factor is set so that a raw 8192 becomes 50 and 16384 becomes 100.
            if (LayoutNode != null && ((XmlElement)LayoutNode).Attributes.Count > 1)
            {
                for (int i = 0; i < upSignalFloatArray.Length; i++)
                {                    
                    upSignalFloatArray[i] = (short)(upSignalFloatArray[i]);
                }
                for (int i = 0;  i<downSignalFloatArray.Length;i++)
                {
                    downSignalFloatArray[i] = (short)(downSignalFloatArray[i]);
                }
                factor = 100.0f / 16384f;
            }            

            // This pass runs even when factor stays 1, so every sample is at least rounded to four
            // decimals. For example, a raw 8193 with the layout factor gives 50.006103515625,
            // which is stored as 50.0061.
            for (int i = 0; i < upSignalFloatConvert.Length; i++)
            {
                upSignalFloatConvert[i] = (float)Math.Round(upSignalFloatConvert[i] * factor, 4);
            }
            for (int i = 0; i < downSignalFloatConvert.Length; i++)
            {
                downSignalFloatConvert[i] = (float)Math.Round(downSignalFloatConvert[i] * factor, 4);
            }

            //==== 计算回差，线性度 ====//
            float[] hys = RampTestResultCalculatorUtil.ComputeHysteresisEx(upSignalFloatConvert, downSignalFloatConvert, 0, 100);

            XmlElement hysteresisElement = generalResultsElement;
            hysteresisElement.SetAttribute(StringResource.MeanHysteresisAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), hys[0]));
            hysteresisElement.SetAttribute(StringResource.MinHysteresisAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), hys[1]));
            hysteresisElement.SetAttribute(StringResource.MaxHysteresisAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), hys[2]));

            float[] lin = RampTestResultCalculatorUtil.ComputeLinearity(upSignalFloatConvert, downSignalFloatConvert);
            hysteresisElement.SetAttribute(StringResource.MaxLinearityAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), lin[0]));
            hysteresisElement.SetAttribute(StringResource.MeanLinearityAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), lin[1]));
            hysteresisElement.SetAttribute(StringResource.MinLinearityAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), lin[2]));

            // The NaN check comes after the general attributes are written, so a NaN hysteresis is
            // still stored there as formatted text. Only the step error attributes are replaced
            // with the not-a-corner string, and the method then returns.
            if (float.IsNaN(hys[0]) || float.IsNaN(hys[1]) || float.IsNaN(hys[2]))
            {
                naString = StringResource.NotACornerValue();
                upSignalElement.SetAttribute(StringResource.StepSignalType(),
                    RampTestResultCalculatorUtil.IsUp(upSignalFloatArray) ? StringResource.UpSignalType() : StringResource.DownSignalType());
                upSignalElement.SetAttribute(StringResource.MaxErrorAttr(), naString);
                upSignalElement.SetAttribute(StringResource.MeanErrorAttr(), naString);
                upSignalElement.SetAttribute(StringResource.MinErrorAttr(), naString);

                downSignalElement.SetAttribute(StringResource.StepSignalType(),
                    RampTestResultCalculatorUtil.IsUp(downSignalFloatArray) ? StringResource.UpSignalType() : StringResource.DownSignalType());
                downSignalElement.SetAttribute(StringResource.MaxErrorAttr(), naString);
                downSignalElement.SetAttribute(StringResource.MeanErrorAttr(), naString);
                downSignalElement.SetAttribute(StringResource.MinErrorAttr(), naString);
                return;
            }


            // CalError's result is indexed as max, mean, min. The same upError variable is reused
            // for the down step's results below.
            float[] upError = RampTestResultCalculatorUtil.CalError(upSignalFloatArray);
            upSignalElement.SetAttribute(StringResource.StepSignalType(),
                RampTestResultCalculatorUtil.IsUp(upSignalFloatArray) ? StringResource.UpSignalType() : StringResource.DownSignalType());
            upSignalElement.SetAttribute(StringResource.MaxErrorAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), upError[0]));
            upSignalElement.SetAttribute(StringResource.MeanErrorAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), upError[1]));
            upSignalElement.SetAttribute(StringResource.MinErrorAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), upError[2]));

            upError = RampTestResultCalculatorUtil.CalError(downSignalFloatArray);
            downSignalElement.SetAttribute(StringResource.StepSignalType(),
                RampTestResultCalculatorUtil.IsUp(downSignalFloatArray) ? StringResource.UpSignalType() : StringResource.DownSignalType());
            downSignalElement.SetAttribute(StringResource.MaxErrorAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), upError[0]));
            downSignalElement.SetAttribute(StringResource.MeanErrorAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), upError[1]));
            downSignalElement.SetAttribute(StringResource.MinErrorAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), upError[2]));

        }

		/// <summary>
		/// 计算PFC的Test结果，
		/// 此接口是根据ap提供的接口标准进行调用的
		/// </summary>
		/// <param name="settingElement">SVI二代设置项</param>
		/// <param name="generalResultsElement">保存计算结果的General结果</param>
		/// <param name="stepNodes">Step XML节点列表</param>
		/// <param name="source">签名来源</param>
		/// <param name="progId">程序ID</param>
		/// <param name="LayoutNode">Layout节点、</param>
        public static void CalculateTestResult(
            XmlElement settingElement,
            XmlElement generalResultsElement,
            List<XmlElement> stepNodes,
            SignatureSource source,
            string progId, XmlNode LayoutNode)
        {
            // Only the setting, results, steps and layout arguments are handed on; all computation
            // and attribute writing happens in CalRampTest.
            CalRampTest(settingElement, generalResultsElement, stepNodes, LayoutNode);
        }

		/// <summary>
		/// /计算PFC的Test结果，
		/// 此接口是根据拆分后各站实际调用进行调用的
		/// </summary>
		/// <param name="settingElement">SVI二代设置项</param>
		/// <param name="generalResultsElement">保存计算结果的General结果</param>
		/// <param name="stepNodes">Step XML节点列表</param>
		/// <param name="source">签名来源</param>
		/// <param name="progId">程序ID</param>
		public static void CalculateTestResult(
            XmlElement settingElement,
            XmlElement generalResultsElement,
            List<XmlElement> stepNodes,
            SignatureSource source,
            string progId)
        {
            // A null layout means the 16-bit truncation and scaling are skipped, so samples are
            // only rounded to four decimals before the statistics.
            CalculateTestResult(settingElement, generalResultsElement, stepNodes, source, progId, null);
        }

    }
}
