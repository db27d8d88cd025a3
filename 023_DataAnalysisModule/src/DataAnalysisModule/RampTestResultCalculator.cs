/*
 * Computes ramp-test statistics from step XML for several signature sources and writes them as
 * attributes in place. The public CalculateTestResult chooses a path by source. AP and SVI3 use
 * the five-argument CalRampTest: optional rescaling, optional conversion of even-index samples,
 * per-step errors, then hysteresis and linearity. FVP takes that same path with the conversion
 * flag starting off. SVI1259 uses the three-argument CalRampTest, which computes only per-step
 * errors inside a start/end window cut out by Calculator. SVI1K uses CalRampTestForSVI1K. A source
 * matching none of these gets nothing written.
 */
namespace DataAnalysisModule
{
	using System;
	using System.Collections.Generic;
    using System.Xml;
    using System.Globalization;


    /// <summary>
    /// SVI二代Ramp结果计算器
    /// </summary>
    public class RampTestResultCalculator
    {
        #region 计算过程相关函数
        /// <summary>
        /// 计算出在此范围内的数据
        /// </summary>
        /// <param name="upSignalValue"></param>
        /// <param name="compareStart"></param>
        /// <param name="compareEnd"></param>
        /// <returns></returns>
        static float[] Calculator(float[] upSignalValue, float compareStart, float compareEnd)
        {
            // Samples are handled as pairs: the even index holds the value tested against the
            // window, and each accepted pair is copied whole. For example, rising data with start
            // 5 and end 95 and even values 0, 3, 5, 50, 96 keeps the pairs at 5 and 50, then stops
            // at 96. If start is never reached, the result is empty.
            List<float> upSignalFloatlist = new List<float>();
            bool isStartCompare = false;
            // The direction, taken from IsUp over the whole array, decides whether the window is
            // entered by climbing to compareStart or by falling to it.
            bool isUp = RampTestResultCalculatorUtil.IsUp(upSignalValue);
            for (int i = 0; i < upSignalValue.Length; i += 2)
            {
                
                float currentValue = upSignalValue[i];
                if (!isStartCompare)
                {
                    // Collection begins at the first even value at or past compareStart in the
                    // travel direction. Once the flag is set, it never clears.
                    if (isUp ? currentValue >= compareStart && currentValue >= 0 : currentValue <= compareStart && currentValue <= 100)
                    {
                        isStartCompare = true;
                    }
                }

                // The stop test runs before the add, so the first value beyond compareEnd, or
                // outside 0 to 100, is excluded. Nothing after it is examined, even if later data
                // returns to range.
                if (isUp ? currentValue > compareEnd || currentValue > 100 : currentValue < compareEnd || currentValue < 0)
                {
                    break;
                }

                if(isStartCompare)
                {
                    upSignalFloatlist.Add(upSignalValue[i]);
                    // Reading i + 1 assumes an even-length array. With an odd length, collecting
                    // the last entry would index past the end.
                    upSignalFloatlist.Add(upSignalValue[i + 1]);
                }
            }
            return upSignalFloatlist.ToArray();
        }
        private static void CalRampTestForSVI1K(XmlElement settingElement, XmlElement hysteresisElement, List<XmlElement> stepNodes)
        {
            // Only the signature XPath is used here, with no corrected-data fallback. Step 0 is
            // treated as up and step 1 as down.
            XmlElement upSignalElement = stepNodes[0] as XmlElement;
            XmlNode upSignalNode = upSignalElement.SelectSingleNode(StringResource.SignatureTestXPath());
            XmlElement downSignalElement = stepNodes[1] as XmlElement;
            XmlNode downSignalNode = downSignalElement.SelectSingleNode(StringResource.SignatureTestXPath());
            System.Nullable <float> bottomEnd = XMLExtractUtil.ExtractFloatObjectValue(settingElement, StringResource.Bottomtest());
            System.Nullable<float> topEnd = XMLExtractUtil.ExtractFloatObjectValue(settingElement, StringResource.TopTest());
            //兼容老的版本
            if (!topEnd.HasValue)
            {
                topEnd = XMLExtractUtil.ExtractFloatObjectValue(settingElement, StringResource.HighEndAttr());
            }

            string[] upValue = upSignalNode.InnerText.TrimEnd(',').Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string[] downValue = downSignalNode.InnerText.TrimEnd(',').Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            // 转换成浮点数的格式
            float[] upSignalFloatArray = SytaNix.ToolUtility.ConvertCulturefloatArray(upValue);
            //==== 计算信息 上行误差 ====//
            float[] upError = RampTestResultCalculatorUtil.CalError(upSignalFloatArray);
            // Errors are computed from the parsed samples as they are, with no scaling or
            // conversion, and the result is read as max, mean, min.
            upSignalElement.SetAttribute(StringResource.StepSignalType(), 
                RampTestResultCalculatorUtil.IsUp(upSignalFloatArray) ? StringResource.UpSignalType() : StringResource.DownSignalType());
            upSignalElement.SetAttribute(StringResource.MaxErrorAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), upError[0]));
            upSignalElement.SetAttribute(StringResource.MeanErrorAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), upError[1]));
            upSignalElement.SetAttribute(StringResource.MinErrorAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), upError[2]));

            //==== 计算信息 下行误差 ====//
            float[] downSignalFloatArray = SytaNix.ToolUtility.ConvertCulturefloatArray(downValue);
            upError = RampTestResultCalculatorUtil.CalError(downSignalFloatArray);
            downSignalElement.SetAttribute(StringResource.StepSignalType(),
                RampTestResultCalculatorUtil.IsUp(downSignalFloatArray) ? StringResource.UpSignalType() : StringResource.DownSignalType());
            downSignalElement.SetAttribute(StringResource.MaxErrorAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), upError[0]));
            downSignalElement.SetAttribute(StringResource.MeanErrorAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), upError[1]));
            downSignalElement.SetAttribute(StringResource.MinErrorAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), upError[2]));



            //==== 计算信息 回差 ====//
            float[] finalCalculatedUpSignalFloatArray;
            float[] finalCalculatedDownSignalFloatArray;
            // Hysteresis uses the arrays prepared by PreComputeRampTestForSVI1K, with both bounds
            // passed as 0. No linearity attributes are written on this path.
            RampTestResultCalculatorUtil.PreComputeRampTestForSVI1K(upSignalFloatArray, downSignalFloatArray, out finalCalculatedUpSignalFloatArray, out finalCalculatedDownSignalFloatArray);

            //==== 计算回差 ====//
            float[] hys = RampTestResultCalculatorUtil.ComputeHysteresisEx(finalCalculatedUpSignalFloatArray, finalCalculatedDownSignalFloatArray, 0f, 0f);
            hysteresisElement.SetAttribute(StringResource.MeanHysteresisAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), hys[0]));
            hysteresisElement.SetAttribute(StringResource.MinHysteresisAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), hys[1]));
            hysteresisElement.SetAttribute(StringResource.MaxHysteresisAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), hys[2]));
        }
        /// <summary>
        /// 计算信号
        /// </summary>
        /// <param name="hysteresisElement"></param>
        /// <param name="stepNodes"></param>
        /// <param name="inPercentage"></param>
        /// <param name="useEndPoints"></param>
        /// <param name="LayoutNode"></param>
        private static void CalRampTest(XmlElement hysteresisElement, List<XmlElement> stepNodes,
            bool inPercentage, bool useEndPoints, XmlNode LayoutNode)
        {
            // Requires at least two steps, each with a corrected or signature node. The up array
            // must hold at least two entries, because its first and last pairs are read below.
            XmlElement upSignalElement = stepNodes[0] as XmlElement;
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
            string[] upValue = upSignalNode.InnerText.TrimEnd(',').Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string[] downValue = downSignalNode.InnerText.TrimEnd(',').Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            // 转换成浮点数的格式
            float[] upSignalFloatArray = SytaNix.ToolUtility.ConvertCulturefloatArray(upValue);
            float[] downSignalFloatArray = SytaNix.ToolUtility.ConvertCulturefloatArray(downValue);

            // This is the same raw-count handling as the PFC path. A layout with more than one
            // attribute truncates each sample to 16 bits and scales so 16384 maps to 100; without
            // it, samples are only rounded to four decimals.
            float factor = 1;
            if (LayoutNode != null && ((XmlElement)LayoutNode).Attributes.Count > 1)
            {
                for (int i=0;i<upSignalFloatArray.Length;i++)
                {
                    upSignalFloatArray[i] = (short)(upSignalFloatArray[i]);
                }
                for (int i =0; i< downSignalFloatArray.Length;i++)
                {
                    downSignalFloatArray[i] = (short)(downSignalFloatArray[i]);
                }
                factor = 100.0f / 16384f;
            }
            
            for(int i =0;i<upSignalFloatArray.Length;i++)
            {
                upSignalFloatArray[i] = (float)Math.Round(upSignalFloatArray[i] * factor, 4);
            }
            for (int i = 0; i < downSignalFloatArray.Length; i++)
            {
                downSignalFloatArray[i] = (float)Math.Round(downSignalFloatArray[i] * factor, 4);
            }
            // Air-to-open is judged from the up array's first and last pairs, after scaling and
            // rounding. That decision is reused for both steps.
            bool isAirToOpen = SignatureLineExtractUtil.IsAirToOpen(
               upSignalFloatArray[0],
               upSignalFloatArray[1],
               upSignalFloatArray[upSignalFloatArray.Length - 2],
               upSignalFloatArray[upSignalFloatArray.Length - 1]);

            // When the signal is not air-to-open, conversion is forced on whatever the caller
            // passed, so even an FVP call converts here.
            if(!isAirToOpen)
            {
                inPercentage = true;
            }
            //==== 计算始末点 ====//
            float bottomEnd = SignatureLineExtractUtil.GetConvertPositionForSignal(upSignalFloatArray[0], isAirToOpen);
            float topEnd = SignatureLineExtractUtil.GetConvertPositionForSignal(upSignalFloatArray[upSignalFloatArray.Length - 2], isAirToOpen);
            // The bounds are the up step's first and last even entries passed through the
            // conversion, computed before the array itself is converted. If either converted bound
            // exceeds 100, conversion is turned off for both steps and the raw first and last
            // entries become the bounds.
            if (bottomEnd > 100 || topEnd > 100)
            {
                inPercentage = false;
                bottomEnd = upSignalFloatArray[0];
                topEnd = upSignalFloatArray[upSignalFloatArray.Length - 2];
            }
            //==== 进行转换 如果是气开 ====//
            if (inPercentage)
            {
                // Only even indices are converted in place; odd entries keep their scaled values.
                // This runs before CalError, so the up error is measured on converted positions.
                for (int i = 0; i < upSignalFloatArray.Length; i += 2)
                {
                    
                   upSignalFloatArray[i] = SignatureLineExtractUtil.GetConvertPositionForSignal(upSignalFloatArray[i], isAirToOpen);
                }
            }

            //==== 计算信息 上行误差 ====//
            float[] upError = RampTestResultCalculatorUtil.CalError(upSignalFloatArray);
            upSignalElement.SetAttribute(StringResource.StepSignalType(), 
                RampTestResultCalculatorUtil.IsUp(upSignalFloatArray) ? StringResource.UpSignalType() : StringResource.DownSignalType());
            upSignalElement.SetAttribute(StringResource.MaxErrorAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), upError[0]));
            upSignalElement.SetAttribute(StringResource.MeanErrorAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), upError[1]));
            upSignalElement.SetAttribute(StringResource.MinErrorAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), upError[2]));

            //==== 如果是气开，转化 ====//
            if (inPercentage)
            {
                // The down step is converted only after the up attributes are written, using the
                // isAirToOpen decision taken from the up step.
                for (int i = 0; i < downSignalFloatArray.Length; i+=2)
                {
                    downSignalFloatArray[i] = SignatureLineExtractUtil.GetConvertPositionForSignal(downSignalFloatArray[i], isAirToOpen);
                }
            }

            //==== 计算信息 下行误差 ====//
            upError = RampTestResultCalculatorUtil.CalError(downSignalFloatArray);
            downSignalElement.SetAttribute(StringResource.StepSignalType(),
                RampTestResultCalculatorUtil.IsUp(downSignalFloatArray) ? StringResource.UpSignalType() : StringResource.DownSignalType());
            downSignalElement.SetAttribute(StringResource.MaxErrorAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), upError[0]));
            downSignalElement.SetAttribute(StringResource.MeanErrorAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), upError[1]));
            downSignalElement.SetAttribute(StringResource.MinErrorAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), upError[2]));

            //==== 计算信息 回差和线性度 ====//
            float[] finalCalculatedUpSignalFloatArray;
            float[] finalCalculatedDownSignalFloatArray;
            // With useEndPoints false, the same arrays, already scaled and possibly converted in
            // place, go straight into hysteresis and linearity.
            if (useEndPoints)
            {
                RampTestResultCalculatorUtil.PreComputeRampTest(upSignalFloatArray, downSignalFloatArray , out finalCalculatedUpSignalFloatArray, out finalCalculatedDownSignalFloatArray);
            }
            else
            {
                finalCalculatedUpSignalFloatArray = upSignalFloatArray;
                finalCalculatedDownSignalFloatArray = downSignalFloatArray;
            }

            //==== 计算回差，线性度 ====//
            float[] hys = RampTestResultCalculatorUtil.ComputeHysteresisEx(finalCalculatedUpSignalFloatArray, finalCalculatedDownSignalFloatArray, bottomEnd, topEnd);
            // Hysteresis is bounded by bottomEnd and topEnd from above and read as mean, min, max.
            // Linearity is read as max, mean, min.
            hysteresisElement.SetAttribute(StringResource.MeanHysteresisAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), hys[0]));
            hysteresisElement.SetAttribute(StringResource.MinHysteresisAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), hys[1]));
            hysteresisElement.SetAttribute(StringResource.MaxHysteresisAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), hys[2]));

            float[] lin = RampTestResultCalculatorUtil.ComputeLinearity(finalCalculatedUpSignalFloatArray, finalCalculatedDownSignalFloatArray);
            hysteresisElement.SetAttribute(StringResource.MaxLinearityAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), lin[0]));
            hysteresisElement.SetAttribute(StringResource.MeanLinearityAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), lin[1]));
            hysteresisElement.SetAttribute(StringResource.MinLinearityAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), lin[2]));

        }

        /// <summary>
        /// 仅计算误差
        /// </summary>
        private static void CalRampTest(XmlElement settingElement, XmlElement generalResultsElement, List<XmlElement> stepNodes)
        {
            // This flag is declared outside the loop, so once any step falls back to a setting
            // attribute it stays true for every later step. That includes later steps that carry
            // their own fixed start and end.
            bool useFixedPressurePoint = false;
            for (int i = 0; i < stepNodes.Count; i++)
            {
                XmlNode stepNode = stepNodes[i];
                string[] upValue = stepNode.SelectSingleNode(StringResource.SignatureTestXPath()).InnerText.TrimEnd(',').Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                // Each bound comes from the step's own fixed attribute if present. Otherwise it
                // comes from the setting's Bottomtest or HighEnd attribute, which must then exist,
                // or reading Value throws.
                float compareStart = 5;
                float compareEnd = 95;
                if (stepNode.Attributes[StringResource.FixedStartAttr()] != null)
                {
                    compareStart = SytaNix.ToolUtility.FloatCultureParse(stepNode.Attributes[StringResource.FixedStartAttr()].Value);
                }
                else
                {
                    compareStart = SytaNix.ToolUtility.FloatCultureParse(settingElement.Attributes[StringResource.Bottomtest()].Value);
                    useFixedPressurePoint = true;
                }
                if (stepNode.Attributes[StringResource.FixedEndAttr()] != null)
                {
                    compareEnd = SytaNix.ToolUtility.FloatCultureParse(stepNode.Attributes[StringResource.FixedEndAttr()].Value);
                }
                else
                {
                    compareEnd = SytaNix.ToolUtility.FloatCultureParse(settingElement.Attributes[StringResource.HighEndAttr()].Value);
                    useFixedPressurePoint = true;
                }
                // 转换成浮点数的格式
                float[] upSignalFloatArray = SytaNix.ToolUtility.ConvertCulturefloatArray(upValue);
                // Odd-index steps get the window swapped when the flag is set, so a falling step
                // enters at the high end and stops below the low end. For example, Bottomtest 10
                // and HighEnd 90 give Calculator(values, 90, 10). The single & evaluates both
                // operands.
                if (i % 2 > 0 & useFixedPressurePoint)
                {
                    upSignalFloatArray = Calculator(upSignalFloatArray, compareEnd, compareStart);
                }
                else
                {
                    upSignalFloatArray = Calculator(upSignalFloatArray, compareStart, compareEnd);
                }
                // Each step element receives its own direction and max, mean, min error from the
                // windowed samples. This path computes no hysteresis or linearity.
                float[] upError = RampTestResultCalculatorUtil.CalError(upSignalFloatArray);
                XmlElement upSignalElement = stepNode as XmlElement;
                upSignalElement.SetAttribute(StringResource.StepSignalType(),
                    RampTestResultCalculatorUtil.IsUp(upSignalFloatArray) ? StringResource.UpSignalType() : StringResource.DownSignalType());
                upSignalElement.SetAttribute(StringResource.MaxErrorAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), upError[0]));
                upSignalElement.SetAttribute(StringResource.MeanErrorAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), upError[1]));
                upSignalElement.SetAttribute(StringResource.MinErrorAttr(), string.Format(CultureInfo.InvariantCulture, StringResource.DecimalFormat(), upError[2]));

            }
        }

        #endregion

        #region 接口函数

        /// <summary>
        /// 计算RampTest的结果，此接口是根据ap提供的接口标准进行调用的
        /// </summary>
        /// <param name="settingElement">SVI二代设置项</param>
        /// <param name="generalResultsElement">保存计算结果的General结果</param>
        /// <param name="stepNodes">Step XML节点列表</param>
        /// <param name="source">签名来源</param>
        /// <param name="progId">程序ID</param>
        /// <param name="LayoutNode">Layout节点</param>
        public static void CalculateTestResult(
            XmlElement settingElement,
            XmlElement generalResultsElement,
            List<XmlElement> stepNodes,
            SignatureSource source,
            string progId, XmlNode LayoutNode)
        {
                // The conversion flag starts true, is cleared when the setting has a Bottomtest
                // attribute, and is set again when it has a FixedStart attribute, so FixedStart
                // wins when both exist.
                bool fixedPressurePoints = true;
                if (settingElement.Attributes[StringResource.Bottomtest()] != null)
                {
                    fixedPressurePoints = false;
                }
                if (settingElement.Attributes[StringResource.FixedStartAttr()] != null)
                {
                    fixedPressurePoints = true;
                }

                if (source == SignatureSource.AP)
                {
                    // For AP, the exported pre-output program id turns the flag off, overriding
                    // the setting attributes; the layout is still passed through.
                    if (progId == StringResource.ExportedApPreOutputProgId())
                    {
                        fixedPressurePoints = false;
                    }
                    CalRampTest(generalResultsElement, stepNodes, fixedPressurePoints, false, LayoutNode);
                    return;
                }
                if (source == SignatureSource.SVI3)
                {
                    CalRampTest(generalResultsElement, stepNodes, fixedPressurePoints, false, LayoutNode);
                    return;
                }
                // SVI1259 ignores both the conversion flag and the layout, and computes only
                // per-step errors inside fixed windows.
                if (source == SignatureSource.SVI1259)
                {
                    RampTestResultCalculator.CalRampTest(settingElement, generalResultsElement, stepNodes);
                    return;
                }
                if (source == SignatureSource.FVP)
                {
                    CalRampTest(generalResultsElement, stepNodes, false, false, LayoutNode);
                    return;
                }
                // SVI1K also ignores the flag and the layout. A source matching none of the
                // branches returns with the XML unchanged.
                if (source == SignatureSource.SVI1K)
                {
                    RampTestResultCalculator.CalRampTestForSVI1K(settingElement, generalResultsElement, stepNodes);
                    return;
                }

        }
        /// <summary>
        /// 计算RampTest的结果，此接口是根据拆分后各站实际调用进行调用的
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
            // A null layout means the paths that accept one skip the 16-bit truncation and
            // scaling.
            CalculateTestResult(settingElement, generalResultsElement, stepNodes, source, progId, null);
        }


        #endregion
    }
}
