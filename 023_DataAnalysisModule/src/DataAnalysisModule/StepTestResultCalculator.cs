/*
 * Computes step-response results for each step-test XML element and writes them back onto the
 * element as attributes, formatted with the invariant culture: T63, T86, Td, max overshoot,
 * average error, controllability and response rate. The public entry point chooses a routine by
 * signal source. AP and SVI3 share one routine, Unknow and FVP share another, and SVI1K has its
 * own. Each routine parses the step's comma-separated values and its start and end attributes,
 * then passes plain float arrays to StepTestResultCalculatorUtil. The routines differ in the array
 * layout they expect: interleaved time/value pairs, or plain samples for SVI1K. The AP routine can
 * convert values through the layout node and passes the converted end value from one step to the
 * next, so the order of the list matters there.
 */
using SytaNix;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace DataAnalysisModule
{
    /// <summary>
    /// The calculation entry points are static and keep no state. The only instance member is the
    /// log text behind setTestLogResult and getTestLogResult, which none of the static methods
    /// touch.
    /// </summary>
    public class StepTestResultCalculator
    {
        /// <summary>
        /// 计算步长测试数据。方法被成功调用后，步长节点属性值会改变。
        /// Calculate step test result value.
        /// Call this after calling DataCleaner.CleanSVI3 or DataCleaner.CleanAP method,
        /// the <paramref name="stepNodes"/> attribute will be changed.
        /// </summary>
        /// <param name="stepNodes">步长测试节点列表</param> 
        /// <param name="source">信号来源</param>
        public static void CalculateTestResult(List<XmlElement> stepNodes, SignatureSource source)
        {
            // Passing a null layout node means the AP/SVI3 path never converts values through
            // getEngineerPoints, so the raw step values are analysed as they are.
            CalculateTestResult(stepNodes, source, null);
        }

        /// <summary>
        /// 计算步长测试数据。方法被成功调用后，步长节点属性值会改变。
        /// Calculate step test result value.
        /// Call this after calling DataCleaner.CleanSVI3 or DataCleaner.CleanAP method,
        /// the <paramref name="stepNodes"/> attribute will be changed.
        /// </summary>
        /// <param name="stepNodes">步长测试节点列表</param> 
        /// <param name="source">信号来源</param>
        /// <param name="LayoutNode">XML的布局文件节点 (/SignalGroup/Layout)</param>
        public static void CalculateTestResult(List<XmlElement> stepNodes, SignatureSource source, XmlNode LayoutNode)
        {
            // Dispatch by source. A source that matches none of the four branches leaves every
            // node unchanged and writes no attributes.
            if (source == SignatureSource.AP)
            {
                CalculateAPTestResult(stepNodes, LayoutNode);
            }
            else if (source == SignatureSource.SVI3)
            {
                // SVI3 data goes through the same AP routine, so it shares the layout conversion
                // and the interval-based reference time.
                CalculateAPTestResult(stepNodes, LayoutNode);
            }
            else if (source == SignatureSource.Unknow || source == SignatureSource.FVP)
            {
                // Unknow is handled like FVP: the values are read as interleaved time/value pairs
                // and no reference-time offset is applied.
                CalculateFVITestResult(stepNodes);
            }
            else if (source == SignatureSource.SVI1K)
            {
                // SVI1K values are a flat list of samples, so this source needs its own helpers,
                // which step through the array one element at a time.
                CalculateFVITestResultForSVI1K(stepNodes);
            }
        }

        /// <summary>
        /// 计算FVP步长测试数据。方法被成功调用后，步长节点属性值会改变。
        /// Calculate FVP step test result value.
        /// Call this after calling DataCleaner.CleanSVI3 or DataCleaner.CleanAP method,
        /// the <paramref name="stepNodes"/> attribute will be changed.
        /// </summary>
        /// <param name="stepNodes">步长列表 Step nodes list</param>
        private static void CalculateFVITestResult(List<XmlElement> stepNodes)
        {
            // Each node is processed on its own. Results are written straight onto the node and
            // replace any earlier values of the same attributes.
            foreach (XmlElement stepNode in stepNodes)
            {

                // The trailing comma is trimmed and empty entries are dropped, so "0,1,1,2,"
                // yields four numbers; the helpers then read them as time,value pairs.
                float[] y = ToolUtility.ConvertCulturefloatArray(stepNode.SelectSingleNode(BizPhysics.STEP_VALUES).InnerText

                .TrimEnd(',').Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));

                float start = ToolUtility.FloatCultureParse(stepNode.Attributes[BizPhysics.SINGAL_START].Value);
                float end = ToolUtility.FloatCultureParse(stepNode.Attributes[BizPhysics.SINGALE_END].Value);
                // Elapsed times below are the number of sample pairs multiplied by this interval,
                // not differences of the stored times.
                float interval = SignatureInformationExtractUtil.ExtractInterval(stepNode);
                float maxOvershoot = StepTestResultCalculatorUtil.FindMaxOvershoot(y, start, end);
                float averageError = StepTestResultCalculatorUtil.FindAverageError(y, start, end);
                float? Txx63 = null;
                float? Txx86 = null;
                float? Txx10 = null;
                float? Txx90 = null;
                // Crossing times need a step of at least 2 units. For smaller steps T63, T86, T10
                // and T90 stay null, which later blanks controllability and response rate as well.
                if (Math.Abs(end-start)>=2)
                {
                    Txx63 = StepTestResultCalculatorUtil.FindTxx(y, start, end, interval, 0.63f);
                    Txx86 = StepTestResultCalculatorUtil.FindTxx(y, start, end, interval, 0.86f);
                    Txx10 = StepTestResultCalculatorUtil.FindTxx(y, start, end, interval, 0.1f);
                    Txx90 = StepTestResultCalculatorUtil.FindTxx(y, start, end, interval, 0.9f);
                }

                float? Td = null;
                // Td is only sought for steps of at least 10 units. It is the elapsed time until
                // the value has moved 2% of the span beyond the first sample, e.g. 1 unit for a 0
                // to 50 step.
                if (Math.Abs(end-start)>=10)
                {
                    Td = StepTestResultCalculatorUtil.FindTxx(y, start, end, interval, 0.02f,true);              
                }

                // A null result is still written, as an empty string, so the attribute exists with
                // a blank value instead of keeping an older figure.
                stepNode.SetAttribute(BizPhysics.RESULT_T63, (Txx63==null)? string.Empty : string.Format(CultureInfo.InvariantCulture, BizPhysics.FORMAT_RESULT, Txx63));
                stepNode.SetAttribute(BizPhysics.RESULT_T86, (Txx86==null) ? string.Empty : string.Format(CultureInfo.InvariantCulture, BizPhysics.FORMAT_RESULT, Txx86));
                stepNode.SetAttribute(BizPhysics.RESULT_TD, (Td==null) ? string.Empty : string.Format(CultureInfo.InvariantCulture, BizPhysics.FORMAT_RESULT, Td));
                // Overshoot and average error are written for every step, whatever its size.
                stepNode.SetAttribute(BizPhysics.RESULT_MAXOVERSHOOT, string.Format(CultureInfo.InvariantCulture, BizPhysics.FORMAT_RESULT, maxOvershoot));
                stepNode.SetAttribute(BizPhysics.RESULT_AVERAGERERROR, string.Format(CultureInfo.InvariantCulture, BizPhysics.FORMAT_RESULT, averageError));
                // Controllability needs both the 10% and the 90% time, and both must be positive;
                // a zero time counts as missing.
                if(Txx10==null || Txx90==null || Txx10<=0 || Txx90<=0)
                {
                    stepNode.SetAttribute(BizPhysics.RESULT_CONTROLLABILITY, string.Empty);
                    stepNode.SetAttribute(BizPhysics.RESULT_RESPONSERATE, string.Empty);
                }
                else
                {
                    // This is the rise time between the 10% and 90% crossings, as a percentage of
                    // 80% of the span. Example: T10 0.2, T90 1.0, start 0 and end 50 give 0.8 ×
                    // 100 / 40 = 2, and the response rate is then 100 / 2 = 50.
                    float controllability = Math.Abs((Txx90.Value-Txx10.Value) * 100 / ((end - start) * 0.8f));
                    // When T90 equals T10 the controllability is zero, and both fields are blanked
                    // instead of dividing 100 by zero.
                    if (controllability <= 0)
                    {
                        stepNode.SetAttribute(BizPhysics.RESULT_CONTROLLABILITY, string.Empty);
                        stepNode.SetAttribute(BizPhysics.RESULT_RESPONSERATE, string.Empty);

                    }
                    else
                    {
                        float responserate = 100 / controllability;
                        stepNode.SetAttribute(BizPhysics.RESULT_CONTROLLABILITY, string.Format(CultureInfo.InvariantCulture, BizPhysics.FORMAT_RESULT, controllability));
                        stepNode.SetAttribute(BizPhysics.RESULT_RESPONSERATE, string.Format(CultureInfo.InvariantCulture, BizPhysics.FORMAT_RESULT, responserate));
                    }
                }
            }
        }

        /// <summary>
        /// 计算SVI1K步长测试数据。方法被成功调用后，步长节点属性值会改变。
        /// Calculate SVI1K step test result value.
        /// Call this after calling DataCleaner.CleanSVI3 or DataCleaner.CleanAP method,
        /// the <paramref name="stepNodes"/> attribute will be changed.
        /// </summary>
        /// <param name="stepNodes">步长列表 Step nodes list</param>
        private static void CalculateFVITestResultForSVI1K(List<XmlElement> stepNodes)
        {
            // This routine produces the same results as the FVP routine. Only the helpers change,
            // because every entry of the value list here is a sample value with no interleaved
            // times.
            foreach (XmlElement stepNode in stepNodes)
            {

                float[] points = ToolUtility.ConvertCulturefloatArray(stepNode.SelectSingleNode(BizPhysics.STEP_VALUES).InnerText

                .TrimEnd(',').Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));

                float start = ToolUtility.FloatCultureParse(stepNode.Attributes[BizPhysics.SINGAL_START].Value);
                float end = ToolUtility.FloatCultureParse(stepNode.Attributes[BizPhysics.SINGALE_END].Value);
                // Each array element counts as one interval of elapsed time in FindTxxForSVI1K.
                float interval = SignatureInformationExtractUtil.ExtractInterval(stepNode);

                float maxOvershoot = StepTestResultCalculatorUtil.FindMaxOvershootForSVI1K(points, start, end);
                float averageError = StepTestResultCalculatorUtil.FindAverageErrorForSVI1K(points, start, end);
                float? Txx63 = null;
                float? Txx86 = null;
                float? Txx10 = null;
                float? Txx90 = null;
                // The step-size limits are the same as in the FVP routine: 2 units for crossing
                // times and 10 for Td.
                if (Math.Abs(end-start)>=2)
                {
                    Txx63 = StepTestResultCalculatorUtil.FindTxxForSVI1K(points, start, end, interval, 0.63f);
                    Txx86 = StepTestResultCalculatorUtil.FindTxxForSVI1K(points, start, end, interval, 0.86f);
                    Txx10 = StepTestResultCalculatorUtil.FindTxxForSVI1K(points, start, end, interval, 0.1f);
                    Txx90 = StepTestResultCalculatorUtil.FindTxxForSVI1K(points, start, end, interval, 0.9f);
                }

                float? Td = null;
                if (Math.Abs(end-start)>=10)
                {
                    Td = StepTestResultCalculatorUtil.FindTxxForSVI1K(points, start, end, interval, 0.02f, true);              
                }

                stepNode.SetAttribute(BizPhysics.RESULT_T63, (Txx63==null)? string.Empty : string.Format(CultureInfo.InvariantCulture, BizPhysics.FORMAT_RESULT, Txx63));
                stepNode.SetAttribute(BizPhysics.RESULT_T86, (Txx86==null) ? string.Empty : string.Format(CultureInfo.InvariantCulture, BizPhysics.FORMAT_RESULT, Txx86));
                stepNode.SetAttribute(BizPhysics.RESULT_TD, (Td==null) ? string.Empty : string.Format(CultureInfo.InvariantCulture, BizPhysics.FORMAT_RESULT, Td));
                stepNode.SetAttribute(BizPhysics.RESULT_MAXOVERSHOOT, string.Format(CultureInfo.InvariantCulture, BizPhysics.FORMAT_RESULT, maxOvershoot));
                stepNode.SetAttribute(BizPhysics.RESULT_AVERAGERERROR, string.Format(CultureInfo.InvariantCulture, BizPhysics.FORMAT_RESULT, averageError));
                // Controllability and response rate follow the same rules and formula as in the
                // FVP routine.
                if(Txx10==null || Txx90==null || Txx10<=0 || Txx90<=0)
                {
                    stepNode.SetAttribute(BizPhysics.RESULT_CONTROLLABILITY, string.Empty);
                    stepNode.SetAttribute(BizPhysics.RESULT_RESPONSERATE, string.Empty);
                }
                else
                {
                    float controllability = Math.Abs((Txx90.Value-Txx10.Value) * 100 / ((end - start) * 0.8f));
                    if (controllability <= 0)
                    {
                        stepNode.SetAttribute(BizPhysics.RESULT_CONTROLLABILITY, string.Empty);
                        stepNode.SetAttribute(BizPhysics.RESULT_RESPONSERATE, string.Empty);

                    }
                    else
                    {
                        float responserate = 100 / controllability;
                        stepNode.SetAttribute(BizPhysics.RESULT_CONTROLLABILITY, string.Format(CultureInfo.InvariantCulture, BizPhysics.FORMAT_RESULT, controllability));
                        stepNode.SetAttribute(BizPhysics.RESULT_RESPONSERATE, string.Format(CultureInfo.InvariantCulture, BizPhysics.FORMAT_RESULT, responserate));
                    }
                }
            }
        }

        /// <summary>
        /// 计算AP/SVI3的步长测试数据。方法被成功调用后，步长节点属性值会改变。
        /// Calculate AP/SVI3 step test result value.
        /// Call this after calling DataCleaner.CleanSVI3 or DataCleaner.CleanAP method,
        /// the <paramref name="stepNodes"/> attribute will be changed.
        /// </summary>
        /// <param name="stepNodes">步长列表 Step nodes list</param>
        /// <param name="LayoutNode">XML的布局文件节点 (/SignalGroup/Layout)</param>
        private static void CalculateAPTestResult(List<XmlElement> stepNodes, XmlNode LayoutNode)
        {
            // The layout node enables value conversion only when it has more than one attribute.
            // Otherwise adNode is null and the raw values are used.
            XmlNode adNode = (LayoutNode != null && LayoutNode.Attributes.Count > 1) ? LayoutNode : null;
            // Carries the converted end value of one step into the conversion of the next, so the
            // order of stepNodes affects the converted values. It starts at 0 for the first step.
            float lastPointEng = 0;

            foreach (XmlElement stepNode in stepNodes)
            {
                XmlNode values;
                // Values are taken from the SINGAL_SECOND_INTERY child when it is present,
                // otherwise from the STEP_VALUES child.
                values = stepNode.SelectSingleNode(BizPhysics.SINGAL_SECOND_INTERY);
                if (values == null)
                    values = stepNode.SelectSingleNode(BizPhysics.STEP_VALUES);
                string[] Y = values.InnerText
                        .TrimEnd(',').Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                float start = ToolUtility.FloatCultureParse(stepNode.Attributes[BizPhysics.SINGAL_START].Value);
                float end = ToolUtility.FloatCultureParse(stepNode.Attributes[BizPhysics.SINGALE_END].Value);

                //ADx值线性转工程值
                float currentPointEng;
                if (adNode != null)
                {
                    // The converted comma-separated text replaces the parsed values, and the out
                    // value becomes the reference passed to the next step.
                    Y = ToolUtility.getEngineerPoints(stepNode, start, end, lastPointEng, out currentPointEng).TrimEnd(',').Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    lastPointEng = currentPointEng;
                }
                float[] y = ToolUtility.ConvertCulturefloatArray(Y);
                // Rounding to four decimals applies to both the times and the values, since the
                // array holds interleaved pairs.
                for (int i = 0; i < y.Length; i++)
                {
                    y[i] = (float)Math.Round(y[i], 4);
                }

                XmlNode Interval = stepNode.SelectSingleNode(BizPhysics.STEP_Interval);
                // When a step has no STEP_Interval child, the whole list, not just this node, goes
                // to the FVP routine and this loop ends. Steps already processed in this loop then
                // get their attributes rewritten with the FVP results, which use the raw
                // STEP_VALUES and no layout conversion.
                if (Interval == null)
                {
                    CalculateFVITestResult(stepNodes);
                    return;//直接调用FVP处理 step inteval数据没有
                }
                // Only the fifth entry of this list is used. It serves as the reference time
                // subtracted from every crossing time below.
                float[] data = ToolUtility.ConvertCulturefloatArray(Interval.InnerText
            .TrimEnd(',').Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
                float interval = SignatureInformationExtractUtil.ExtractInterval(stepNode);
                float maxOvershoot = StepTestResultCalculatorUtil.FindMaxOvershoot(y, start, end);
                // A config value of 1 selects the absolute overshoot in value units; any other
                // value selects the percentage form based on averaged start and end levels. Either
                // way, the FindMaxOvershoot result from the line above is replaced.
                DataAnalysisConfig config = new DataAnalysisConfig();
                if (Convert.ToInt32(config.getAbsoluteOvershoot()) == 1)
                {
                    maxOvershoot = StepTestResultCalculatorUtil.FindAbsoluteMaxOvershoot(y, start, end);
                }
                else
                {
                    maxOvershoot = StepTestResultCalculatorUtil.FindPercentageMaxOvershoot(y, start, end);
                }
                float averageError = StepTestResultCalculatorUtil.FindAverageError(y, start, end);

                // With four or fewer interval entries no result attribute is written for this
                // step, not even overshoot or average error, so earlier values stay on the node.
                if (data.Length > 4)
                {
                    float interyStartTime = data[4];
                    float test = y[0];
                    float td1 = 0.0f;

                    // T63 is the interpolated crossing time minus the reference time. A crossing
                    // before the reference time, or no crossing at all, leaves the attribute
                    // blank. Example: a crossing at 1.78 with reference 1.0 gives 0.78.
                    int nIndex = StepTestResultCalculatorUtil.FindTxxIndex(y, start, end, 0.63f);
                    if (nIndex == -1)
                    {
                        stepNode.SetAttribute(BizPhysics.RESULT_T63, string.Empty);
                    }
                    else
                    {
                        test = y[nIndex];
                        test = StepTestResultCalculatorUtil.CalTxxResult(y, start, end, 0.63f, nIndex);
                        float td3 = test - interyStartTime;
                        // td1 keeps the T63 offset, even when it is negative, and stays 0 when
                        // there is no 63% crossing. It is the upper bound for Td below.
                        td1 = td3;
                        if (td3 < 0)
                        {
                            stepNode.SetAttribute(BizPhysics.RESULT_T63, string.Empty);
                        }
                        else
                        {
                            stepNode.SetAttribute(BizPhysics.RESULT_T63, string.Format(CultureInfo.InvariantCulture, BizPhysics.FORMAT_RESULT, td3));
                        }
                    }

                    nIndex = StepTestResultCalculatorUtil.FindTxxIndex(y, start, end, 0.86f);
                    if (nIndex == -1)
                    {
                        stepNode.SetAttribute(BizPhysics.RESULT_T86, string.Empty);
                    }
                    else
                    {
                        test = y[nIndex];
                        test = StepTestResultCalculatorUtil.CalTxxResult(y, start, end, 0.86f, nIndex);
                        float td2 = test - interyStartTime;
                        if (td2 < 0)
                        {
                            stepNode.SetAttribute(BizPhysics.RESULT_T86, string.Empty);
                        }
                        else
                        {
                            stepNode.SetAttribute(BizPhysics.RESULT_T86, string.Format(CultureInfo.InvariantCulture, BizPhysics.FORMAT_RESULT, td2));
                        }
                    }

                    // The Td index is read as a time. Td is written only when its offset from the
                    // reference is non-negative and below td1; e.g. reference 1.0, Td time 1.3 and
                    // T63 0.78 give 0.3. In every other case the RESULT_TEMPLE placeholder is
                    // written. Without a 63% crossing td1 is 0, so every outcome is the
                    // placeholder.
                    int nIndex2 = StepTestResultCalculatorUtil.CalTdIndex(y, start, end, interyStartTime);
                    if (nIndex2 == -1)
                    {
                        stepNode.SetAttribute(BizPhysics.RESULT_TD, BizPhysics.RESULT_TEMPLE);
                    }
                    else
                    {
                        test = y[nIndex2];
                        if ((test - interyStartTime) >= td1)
                        {
                            stepNode.SetAttribute(BizPhysics.RESULT_TD, BizPhysics.RESULT_TEMPLE);
                        }
                        else if ((test - interyStartTime) >= 0)
                        {
                            stepNode.SetAttribute(BizPhysics.RESULT_TD, string.Format(CultureInfo.InvariantCulture, BizPhysics.FORMAT_RESULT, test - interyStartTime));
                        }
                        else
                        {
                            stepNode.SetAttribute(BizPhysics.RESULT_TD, BizPhysics.RESULT_TEMPLE);
                        }
                    }

                    // Unlike T63 and T86, the 10% and 90% times are the raw sample times at the
                    // crossing indices, with no interpolation, each offset by the reference time.
                    int nTxx10 = StepTestResultCalculatorUtil.FindTxxIndex(y, start, end, 0.1f);
                    int nTxx90 = StepTestResultCalculatorUtil.FindTxxIndex(y, start, end, 0.9f);
                    if (nTxx10 == -1 || nTxx90 == -1)
                    {
                        stepNode.SetAttribute(BizPhysics.RESULT_CONTROLLABILITY, string.Empty);
                        stepNode.SetAttribute(BizPhysics.RESULT_RESPONSERATE, string.Empty);
                    }
                    else
                    {
                        float nTxx10Value = y[nTxx10] - interyStartTime;
                        float nTxx90Value = y[nTxx90] - interyStartTime;

                        // If either time lies before the reference, or the step is under 2 units,
                        // both fields are blanked. Otherwise the FVP formula applies.
                        if (nTxx10Value < 0 || nTxx90Value < 0 || Math.Abs(end - start) < 2)
                        {
                            stepNode.SetAttribute(BizPhysics.RESULT_CONTROLLABILITY, string.Empty);
                            stepNode.SetAttribute(BizPhysics.RESULT_RESPONSERATE, string.Empty);
                        }
                        else
                        {
                            float controllability = Math.Abs((nTxx90Value - nTxx10Value) * 100 / ((end - start) * 0.8f));
                            if (controllability <= 0)
                            {
                                stepNode.SetAttribute(BizPhysics.RESULT_CONTROLLABILITY, string.Empty);
                                stepNode.SetAttribute(BizPhysics.RESULT_RESPONSERATE, string.Empty);
                            }
                            else
                            {
                                float responserate = 100 / controllability; 
                                stepNode.SetAttribute(BizPhysics.RESULT_CONTROLLABILITY, string.Format(CultureInfo.InvariantCulture, BizPhysics.FORMAT_RESULT, controllability));
                                stepNode.SetAttribute(BizPhysics.RESULT_RESPONSERATE, string.Format(CultureInfo.InvariantCulture, BizPhysics.FORMAT_RESULT, responserate));

                            }
                        }
                    }

                    // Overshoot and average error are written last, still inside the
                    // interval-count check.
                    stepNode.SetAttribute(BizPhysics.RESULT_MAXOVERSHOOT, string.Format(CultureInfo.InvariantCulture, BizPhysics.FORMAT_RESULT, maxOvershoot));
                    stepNode.SetAttribute(BizPhysics.RESULT_AVERAGERERROR, string.Format(CultureInfo.InvariantCulture, BizPhysics.FORMAT_RESULT, averageError));
                }

            }
        }

        /// <summary>
        /// 设置分析结果日志,用于解决报告不完整时提示缺项
        /// </summary>
        private string uw;
        /// <summary>
        /// Stores the log text as given. getTestLogResult returns it, or null if it was never set.
        /// Each instance holds its own copy.
        /// </summary>
        public void setTestLogResult(string log)
        {
            uw = log;
        }

        public string getTestLogResult()
        {
            return uw;
        }

    }
}
