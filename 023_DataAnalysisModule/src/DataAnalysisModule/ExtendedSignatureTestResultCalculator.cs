/*
 * Computes extended-signature test results from signature data stored in XML step elements and
 * writes them, formatted to two decimals in the invariant culture, as attributes on a
 * general-results element. CalculateTestResult picks one of three paths by signature source:
 * SVI3/AP, FVP, or field-view logging. Each path parses comma-separated sample text into floats
 * and sorts out the pressure range, and some paths also convert or smooth the data. It then hands
 * the arrays to SignatureTestResultCalculatorUtil and maps the result array's indices onto
 * attributes. When a result is null, all eight result attributes are blanked. Shared static state
 * includes the point counts kept here and the pressure unit in
 * SignatureResultExtractUtil.XmlStoredPressureUnitType, which setCurrentCalPressUnit or the
 * field-view path must set before anything reads it.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Globalization;
using SytaNix;
namespace DataAnalysisModule
{
    /// <summary>
    /// Has only static members, so the point counts and pressure unit it sets are shared by every
    /// caller and hold the values from the most recent calculation.
    /// </summary>
    public class ExtendedSignatureTestResultCalculator
    {
        /// <summary>
        /// Backing field for GetLine1PointCount.
        /// </summary>
        private static int getNum;
        /// <summary>
        /// Backing field for GetLine2PointCount.
        /// </summary>
        private static int getNum1;
        /// <summary>
        /// Holds the number of float values, not pairs, in the first line after optional smoothing.
        /// Only the SVI3 and firmware-version paths set it; the other paths leave the previous
        /// value.
        /// </summary>
        public static int GetLine1PointCount
        {
            get { return getNum; }
            set { getNum = value; }
        }
        /// <summary>
        /// Holds the second line's value count, set at the same points as GetLine1PointCount.
        /// </summary>
        public static int GetLine2PointCount
        {
            get { return getNum1; }
            set { getNum1 = value; }
        }
        /// <summary>
        /// Returns the attribute's text, or an empty string when the attribute is absent. Callers
        /// pass that result to FloatCultureParse, so a missing attribute becomes a failed parse and
        /// lets the next fallback in their chain run.
        /// </summary>
        private static  string safeGetAttributeText(XmlNode node, string key)
        {
            string ret=string.Empty ;
            if ( node.Attributes[key] == null )
            {
                return ret;
            }
            return node.Attributes[key].Value ;
        }
        /// <summary>
        /// Sets the shared XmlStoredPressureUnitType from the setting node. It reads "PressureUnit"
        /// first and falls back to "pressureUnit". kPa and bar are matched regardless of the text's
        /// case; any other text, or no attribute, selects psi. CalculateTestResultForSVI3 reads the
        /// shared value right after this call to scale its resolution, so the call order matters
        /// there.
        /// </summary>
        public static void setCurrentCalPressUnit(XmlNode settingNode)
        {
            XmlAttribute value;
            string str = EPressureUnitType.psi.ToString();
            if ((value = settingNode.Attributes["PressureUnit"]) == null)
            {
                value = settingNode.Attributes["pressureUnit"];
            }
            if (value != null)
            {
                str = value.Value;
                if (EPressureUnitType.kPa.ToString().ToLower() == str.ToLower())
                {
                    SignatureResultExtractUtil.XmlStoredPressureUnitType = EPressureUnitType.kPa;
                }
                else if (EPressureUnitType.bar.ToString() == str.ToLower())
                {
                    SignatureResultExtractUtil.XmlStoredPressureUnitType = EPressureUnitType.bar;
                }
                else
                {
                    SignatureResultExtractUtil.XmlStoredPressureUnitType = EPressureUnitType.psi;
                }
            }
            else
            {
                SignatureResultExtractUtil.XmlStoredPressureUnitType = EPressureUnitType.psi;
            }
        }
        /// <summary>
        /// Handles FVP data and needs exactly two steps; any other count returns without touching
        /// the results element. Each step's SigData holds the comma-separated samples. The start
        /// and end pressures come through a fallback chain, are put in ascending order, and are
        /// passed with both arrays to Compute. Compute's result fills the attributes by one of two
        /// index layouts, chosen by its length.
        /// </summary>
        private static void CalculateTestResultForFVP(XmlNode settingNode, XmlElement generalResultsElement, List<XmlElement> stepNodes)
        {
            if (stepNodes.Count != 2)
            {
                return;
            }
            XmlElement XmlElement = stepNodes[0];
            XmlNode XmlNode = XmlElement.SelectSingleNode("SigData");
            XmlNode Node2 = stepNodes[1].SelectSingleNode("SigData");
            // The trailing comma is trimmed and empty entries dropped, so "1.5,2.5,,3.5," yields
            // three values.
            string[] strArray = XmlNode.InnerText.TrimEnd(new char[] { ',' }).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string[] strArray2 = Node2.InnerText.TrimEnd(new char[] { ',' }).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            float[] numArray = ToolUtility.ConvertCulturefloatArray(strArray);
            float[] numArray2 = ToolUtility.ConvertCulturefloatArray(strArray2);
            // The 0f is overwritten by the out argument. The value is taken from the step's
            // start-pressure attribute, then the setting's, and when both fail to parse, from the
            // second value of the first data array.
            float start = 0f;
            if (!ToolUtility.FloatCultureParse(safeGetAttributeText(XmlElement, DataAnalysisConst.kStepAttrStartPressure) , out start) && !ToolUtility.FloatCultureParse(safeGetAttributeText(settingNode, DataAnalysisConst.kSettingAttrStartPressure), out start))
            {
                start = numArray[1];
            }
            // Follows the same chain as the start value, but the last fallback is the second value
            // of the second step's data.
            float end = 100f;
            if (!ToolUtility.FloatCultureParse(safeGetAttributeText(XmlElement, DataAnalysisConst.kStepAttrEndPressure) , out end) && !ToolUtility.FloatCultureParse(safeGetAttributeText(settingNode, DataAnalysisConst.kSettingAttrEndPressure), out end))
            {
                end = numArray2[1];
            }
            // Orders the range so that Compute always gets min then max. A start of 80 and an end
            // of 20 become 20 and 80.
            float start1 = Math.Min(start, end);
            float end1 = Math.Max(start, end);
            float[] numArray3 = SignatureTestResultCalculatorUtil.Compute(numArray, numArray2, start1, end1);
            // A null result blanks all eight attributes, so no value from an earlier run stays on
            // the element.
            if (numArray3 == null)
            {
                generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelEdgeApp , string.Empty );
                generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelEdgeDep , string.Empty );
                generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelAve , string.Empty );
                generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrMaxCDUpFriction , string.Empty );
                generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrMaxCDDownFriction , string.Empty );
                generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrMaxCDAveFriction , string.Empty );
				generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrMinCDAveFriction , string.Empty );
				generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrPositionInAllRange , string.Empty );
                return;
            }
            // A result longer than two entries is read as the eight-value layout. Indices 1, 2 and
            // 3 decide whether the edge values apply, and indices 0, 1, 2, 5, 6 and 7 fill the
            // friction and range attributes. A shorter result holds only the two edge values.
            if (numArray3.Length > 2)
            {
                var d = 0.001;
                // Edges are marked not applicable when indices 1–2 and 2–3 each differ by less
                // than 0.001. For example, 5.0, 5.0005 and 5.0009 give gaps of 0.0005 and 0.0004,
                // so both edge attributes get the not-applicable value.
                if ((Math.Abs(numArray3[1] - numArray3[2]) < d) && (Math.Abs(numArray3[2] - numArray3[3]) < d))
                {
                    generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelEdgeApp , DataAnalysisConst.kGeneralResultAttrFullTravelNoneApplicableValue );
                    generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelEdgeDep , DataAnalysisConst.kGeneralResultAttrFullTravelNoneApplicableValue );
                }
                else
                {
                    // The invariant culture keeps '.' as the decimal separator whatever culture
                    // the machine uses.
                    generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelEdgeApp , string.Format(CultureInfo.InvariantCulture , DataAnalysisConst.kNumberFormatTwoDecimal , numArray3[3]));
                    generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelEdgeDep , string.Format(CultureInfo.InvariantCulture , DataAnalysisConst.kNumberFormatTwoDecimal , numArray3[4]));
                }
                generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrMaxCDUpFriction , string.Format(CultureInfo.InvariantCulture , DataAnalysisConst.kNumberFormatTwoDecimal , numArray3[0]));
                generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrMaxCDAveFriction , string.Format(CultureInfo.InvariantCulture , DataAnalysisConst.kNumberFormatTwoDecimal , numArray3[1]));
                generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrPositionInAllRange , string.Format(CultureInfo.InvariantCulture , DataAnalysisConst.kNumberFormatTwoDecimal , numArray3[2]));
				generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelAve , string.Format(CultureInfo.InvariantCulture , DataAnalysisConst.kNumberFormatTwoDecimal , numArray3[5]));
				generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrMaxCDDownFriction , string.Format(CultureInfo.InvariantCulture , DataAnalysisConst.kNumberFormatTwoDecimal , numArray3[6]));
                generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrMinCDAveFriction , string.Format(CultureInfo.InvariantCulture , DataAnalysisConst.kNumberFormatTwoDecimal , numArray3[7]));
            }
            else
            {
                generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelEdgeApp , string.Format(CultureInfo.InvariantCulture , DataAnalysisConst.kNumberFormatTwoDecimal , numArray3[0]));
                generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelEdgeDep , string.Format(CultureInfo.InvariantCulture , DataAnalysisConst.kNumberFormatTwoDecimal , numArray3[1]));
            }
        }

        /// <summary>
        /// Handles field-view logging data from exactly one step. The start pressure, end pressure
        /// and direction attributes are parsed without a fallback, so they must be present. The
        /// flat sample list is split into two ramps by the recorded ramp counts. The ramps are then
        /// passed with the pressure pair, ordered by ramp direction, to ComputeExtSig, whose eight
        /// results map directly onto the attributes.
        /// </summary>
        private static void CalculateTestResultForFieldViewLogging(XmlNode settingNode, XmlElement generalResultsElement, List<XmlElement> stepNodes)
        {
            if (stepNodes.Count != 1)
            {
                return;
            }
            XmlElement stepElement = stepNodes[0];
            // Samples are alternating x and y values, so an array of N values holds N/2 points.
            float[] rawData = ToolUtility.ConvertCulturefloatArray(stepElement.SelectSingleNode("SigData").InnerText.TrimEnd(new char[] { ',' }).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
            float startPressure = ToolUtility.FloatCultureParse(stepElement.Attributes[DataAnalysisConst.kStepAttrStartPressure].Value);
            float endPressure = ToolUtility.FloatCultureParse(stepElement.Attributes[DataAnalysisConst.kStepAttrEndPressure].Value);
            int direction = int.Parse(stepElement.Attributes[DataAnalysisConst.kStepAttrDirection].Value);
            XmlAttribute attribute = stepElement.Attributes[DataAnalysisConst.kStepAttrFirmwareVersion];
            if ((attribute != null) && (attribute.Value != DataAnalysisConst.kValueDisable))
            {
                int.Parse(attribute.Value);
            }
            // A ramp count stays 0 when its attribute is missing or holds the disabled marker.
            int firstRampCount = 0;
            attribute = stepElement.Attributes[DataAnalysisConst.kStepAttrFirstRampCount];
            if ((attribute != null) && (attribute.Value != DataAnalysisConst.kValueDisable))
            {
                firstRampCount = int.Parse(attribute.Value);
            }
            int secondRampCount = 0;
            attribute = stepElement.Attributes[DataAnalysisConst.kStepAttrSecondRampCount];
            if ((attribute != null) && (attribute.Value != DataAnalysisConst.kValueDisable))
            {
                secondRampCount = int.Parse(attribute.Value);
            }
            // The unit comes from the step first and otherwise from the setting node, which must
            // then carry "PressureUnit". Unlike setCurrentCalPressUnit, there is no lowercase-name
            // fallback here.
            string pressureUnit;
            attribute = stepElement.Attributes["PressureUnit"];
            if (attribute != null)
            {
                pressureUnit = attribute.Value;
            }
            else
            {
                pressureUnit = settingNode.Attributes["PressureUnit"].Value;
            }
            if (EPressureUnitType.kPa.ToString().ToLower() == pressureUnit.ToLower())
            {
                SignatureResultExtractUtil.XmlStoredPressureUnitType = EPressureUnitType.kPa;
            }
            else if (EPressureUnitType.bar.ToString() == pressureUnit.ToLower())
            {
                SignatureResultExtractUtil.XmlStoredPressureUnitType = EPressureUnitType.bar;
            }
            else
            {
                SignatureResultExtractUtil.XmlStoredPressureUnitType = EPressureUnitType.psi;
            }
            // This path uses a fixed threshold of 5 rather than the configured threshold the other
            // paths read.
            int threshold = 5;
            List<float> points = new List<float>();
            // Whether the pressure rises from start to end decides which ramp the leading samples
            // belong to.
            bool isRising = endPressure > startPressure;
            // Rebuilds the list in the same x, y order as rawData, so points mirrors rawData value
            // for value.
            for (int i = 0; i < rawData.Length; i += 2)
            {
                float yValue = rawData[i + 1];
                float xValue = rawData[i];
                points.Add(xValue);
                points.Add(yValue);
            }
            if (firstRampCount * 2 + secondRampCount * 2 > rawData.Length)
            {
                // When the two ramp counts claim more values than the data holds, the first ramp's
                // share is rescaled proportionally in pairs and rounded half up. Example: 300 values
                // (150 pairs) with counts 100 and 100 gives 150*100/200+0.5 = 75.5, so 75 pairs (150
                // values) go to the first ramp and the remaining 150 values to the second.
                firstRampCount = (int)((double)(rawData.Length / 2) * firstRampCount / (firstRampCount + secondRampCount) + 0.5);
            }
            // The split index counts values, not pairs: a first-ramp count of 75 pairs gives index
            // 150.
            int splitIndex = firstRampCount * 2;
            int firstLength = splitIndex;
            int secondLength = rawData.Length - splitIndex;
            float[] firstRamp = new float[firstLength];
            float[] secondRamp = new float[secondLength];
            // When pressure rises, the leading values form the first ramp. The remainder fills the
            // second ramp only when direction is 0; otherwise the second ramp stays a zero-filled
            // array of the remaining length. For example, 300 values split at 150 give values
            // 0–149 to the first ramp and 150–299 to the second.
            if (isRising)
            {
                points.CopyTo(0, firstRamp, 0, firstLength);
                if (direction == 0)
                {
                    points.CopyTo(firstLength, secondRamp, 0, secondLength);
                }
            }
            else
            {
                // When pressure falls, the roles swap: the leading splitIndex values become the
                // second ramp and the rest, if direction is 0, the first. A split of 100 out of
                // 300 gives the second ramp 100 values and the first ramp 200.
                secondLength = splitIndex;
                firstLength = rawData.Length - splitIndex;
                firstRamp = new float[firstLength];
                secondRamp = new float[secondLength];
                points.CopyTo(0, secondRamp, 0, secondLength);
                if (direction == 0)
                {
                    points.CopyTo(secondLength, firstRamp, 0, firstLength);
                }
            }
            // The pressure defaults to 50. The setting's simulation pressure is preferred, and the
            // general-results pressure attribute is used only when the setting lacks it.
            float pressure = 50f;
            attribute = settingNode.Attributes[DataAnalysisConst.kSettingAttrSimulationPressure];
            if (attribute == null)
            {
                attribute = generalResultsElement.Attributes[DataAnalysisConst.kGeneralResultAttrPressure];
            }
            if (attribute != null)
            {
                ToolUtility.FloatCultureParse(attribute.Value, out pressure);
            }
            // Friction flipping stays on unless the setting explicitly holds the disabled marker.
            var IsNeedFlipping = true;
            attribute = settingNode.Attributes[DataAnalysisConst.kSettingAttrSimulationFrictionFlip];
            if ((attribute != null) && (attribute.Value == DataAnalysisConst.kValueDisable))
            {
                IsNeedFlipping = false;
            }
            // The pressures are passed in ramp order: a falling test from 80 to 20 passes 20 then
            // 80, matching the ramps swapped above.
            var extendedSignatureTestResult = SignatureTestResultCalculatorUtil.ComputeExtSig(firstRamp, secondRamp, isRising ? startPressure : endPressure, isRising ? endPressure : startPressure, threshold, pressure, IsNeedFlipping);
            XmlElement generalResultsElement1 = generalResultsElement;
            if (extendedSignatureTestResult == null)
            {
                generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelEdgeApp , string.Empty );
                generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelEdgeDep , string.Empty );
                generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelAve , string.Empty );
                generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrMaxCDUpFriction , string.Empty );
                generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrMaxCDDownFriction , string.Empty );
                generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrMaxCDAveFriction , string.Empty );
				generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrMinCDAveFriction , string.Empty );
				generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrPositionInAllRange , string.Empty );
                return;
            }
            // The edges count as not applicable when results 3, 5 and 7 agree within 1E-05, a
            // tighter tolerance than the 0.001 the other paths use. Otherwise results 0 and 1 are
            // the edge values.
            double epsilon = 1E-05;
            if ( (Math.Abs(extendedSignatureTestResult[3] - extendedSignatureTestResult[5]) < epsilon) && (Math.Abs(extendedSignatureTestResult[5] - extendedSignatureTestResult[7]) < epsilon) )
            {
                generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelEdgeApp , DataAnalysisConst.kGeneralResultAttrFullTravelNoneApplicableValue );
                generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelEdgeDep , DataAnalysisConst.kGeneralResultAttrFullTravelNoneApplicableValue );
            }
            else
            {
                generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelEdgeApp , string.Format(CultureInfo.InvariantCulture, DataAnalysisConst.kNumberFormatTwoDecimal, extendedSignatureTestResult[0]));
                generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelEdgeDep , string.Format(CultureInfo.InvariantCulture, DataAnalysisConst.kNumberFormatTwoDecimal, extendedSignatureTestResult[1]));
            }
            // Results 2 through 7 map in index order onto the remaining six attributes.
            generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelAve , string.Format(CultureInfo.InvariantCulture, DataAnalysisConst.kNumberFormatTwoDecimal, extendedSignatureTestResult[2]));
            generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrMaxCDUpFriction , string.Format(CultureInfo.InvariantCulture, DataAnalysisConst.kNumberFormatTwoDecimal, extendedSignatureTestResult[3]));
            generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrMaxCDDownFriction , string.Format(CultureInfo.InvariantCulture, DataAnalysisConst.kNumberFormatTwoDecimal, extendedSignatureTestResult[4]));
            generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrMaxCDAveFriction , string.Format(CultureInfo.InvariantCulture, DataAnalysisConst.kNumberFormatTwoDecimal, extendedSignatureTestResult[5]));
			generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrMinCDAveFriction , string.Format(CultureInfo.InvariantCulture, DataAnalysisConst.kNumberFormatTwoDecimal, extendedSignatureTestResult[6]));
			generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrPositionInAllRange , string.Format(CultureInfo.InvariantCulture, DataAnalysisConst.kNumberFormatTwoDecimal, extendedSignatureTestResult[7]));
        }

        /// <summary>
        /// Handles SVI3 and AP data and needs exactly two steps. It reads the pressure range from
        /// the setting node and sets the shared pressure unit. With a layout that names both
        /// coefficient columns, it converts the raw counts to engineering values, then applies the
        /// configured smoothing and rounds to four decimals. It runs ComputeExtSig and dumps the
        /// intermediate arrays to CSV. Friction is then interpolated from the unsmoothed arrays,
        /// and max, min and average friction are written both as percentages and scaled by the DUT
        /// pressure.
        /// </summary>
        public static void CalculateTestResultForSVI3(XmlNode settingNode, XmlElement generalResultsElement, List<XmlElement> stepNodes, XmlNode LayoutNode, SignatureSource source = SignatureSource.AP)
        {
            if (stepNodes.Count != 2)
            {
                return;
            }
            XmlElement xmlElementA = stepNodes[0];
            // A ShortPacket child is preferred; SigData is read only when a step has none.
            XmlNode xmlNodeA = xmlElementA.SelectSingleNode("ShortPacket");
            if (xmlNodeA == null)
            {
                xmlNodeA = xmlElementA.SelectSingleNode("SigData");
            }
            XmlElement xmlElementA0 = stepNodes[1];
            XmlNode xmlNodeA1 = xmlElementA0.SelectSingleNode("ShortPacket");
            if (xmlNodeA1 == null)
            {
                xmlNodeA1 = xmlElementA0.SelectSingleNode("SigData");
            }
            string[] strArrays = xmlNodeA.InnerText.TrimEnd(new char[] { ','} ).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string[] strArrays1 = xmlNodeA1.InnerText.TrimEnd(new char[] { ','} ).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            float[] numArray = ToolUtility.ConvertCulturefloatArray(strArrays);
            float[] numArray1 = ToolUtility.ConvertCulturefloatArray(strArrays1);

            // The step-level start-pressure key is looked up on the setting node. -1 marks a
            // failed parse, and the reset is needed because a failed FloatCultureParse may leave
            // another value in the out variable.
            float start = -1;
            if ( !ToolUtility.FloatCultureParse(safeGetAttributeText(settingNode, DataAnalysisConst.kStepAttrStartPressure) , out start) )
            {
                start = -1;
            }
            // The media-pressure attribute is tried only while start is still -1.
            if ((start == -1) && !ToolUtility.FloatCultureParse(safeGetAttributeText(settingNode, DataAnalysisConst.kSettingAttrStartPressureByMediaPressure) , out start) )
            {
                start = -1;
            }
            // The end value uses the same two-attribute chain with -1 as its failure mark. If both
            // start attributes are absent and the end is 60, the ordered range becomes -1 to 60.
            float end = 100f;
            if (!ToolUtility.FloatCultureParse(safeGetAttributeText(settingNode, DataAnalysisConst.kStepAttrEndPressure) , out end) )
            {
                end = -1;
            }
            if ((end == -1) && !ToolUtility.FloatCultureParse(safeGetAttributeText(settingNode, DataAnalysisConst.kSettingAttrEndPressureByMedaiaPressure) , out end) )
            {
                end = -1;
            }
            float start1 = Math.Min(start, end);
            float end1 = Math.Max(start, end);
            // Must run before the resolution switch below, which reads the unit this call stores.
            setCurrentCalPressUnit(settingNode);

            // -1 means the column was not found. Without a layout, the field count stays 2.
            int coef1Position = -1, coef10Position = -1;
            int layoutFieldsCount = 2;
            if (LayoutNode != null)
            {
                XmlElement formatElm = (XmlElement) LayoutNode;
                layoutFieldsCount = formatElm.Attributes.Count;
                // With a layout of more than one attribute, every raw value is truncated toward
                // zero through a short cast, e.g. 123.9 becomes 123. This happens even when the
                // coefficient columns are not found afterwards.
                if (layoutFieldsCount > 1)
                {
                    for (int i = 0; i < numArray.Length; i++)
                    {
                        numArray[i] = (short)numArray[i];
                    }
                    for ( int i=0;i<numArray1.Length; i++)
                    {
                        numArray1[i] = (short)numArray1[i];
                    }

                    // Matches attribute values, not attribute names, against the column labels; if
                    // a label appears more than once, the last position wins.
                    for (int i = 0; i< layoutFieldsCount; i++)
                    {
                        if ((string)(formatElm.Attributes[i].Value) == "Pressure_Coef1")
                        {
                            coef1Position = i;
                        }
                        if ((string)(formatElm.Attributes[i].Value) == "Pressure_Coef10")
                        {
                            coef10Position = i;
                        }
                    }
                }
            }
            // Conversion runs only when both coefficient columns exist and differ.
            if (coef1Position != -1 && coef10Position != -1 && coef1Position != coef10Position)
            {
                // The base resolution is 0.004 for AP and 0.005 for any other source, in psi. It
                // is scaled for the stored unit: kPa multiplies by 6.895 and bar by 0.06895. For
                // example, AP in kPa gives 0.004 × 6.895 = 0.02758.
                var resolution = 0.005f;
                if (source == SignatureSource.AP)
                {
                    resolution = 0.004f;
                }

                switch (SignatureResultExtractUtil.XmlStoredPressureUnitType)
                {
                    case EPressureUnitType.kPa:
                        resolution = resolution * 6.895f;
                        break;
                    case EPressureUnitType.bar:
                        resolution = resolution * 0.06895f;
                        break;
                    default:
                        break;
                }

                var convertedFormat34_1 = ToolUtility.ExtRawDataToEngineerData(numArray, layoutFieldsCount, coef1Position,
                    coef10Position, resolution);
                var convertedFormat34_2 = ToolUtility.ExtRawDataToEngineerData(numArray1, layoutFieldsCount, coef1Position,
                    coef10Position, resolution);
                // Both arrays are replaced by the converted data, so the later friction
                // interpolation also works on engineering values.
                numArray = ToolUtility.ReverseOddEvenPositions (convertedFormat34_1 );
                numArray1 = ToolUtility.ReverseOddEvenPositions(convertedFormat34_2);
            }

            // The threshold, the smoothing switch and the averaging size all come from the module
            // configuration; smoothing runs only when the switch reads 1.
            DataAnalysisConfig configManager = new DataAnalysisConfig();

            float threshold = ToolUtility.FloatCultureParse (configManager.getThreshold ());
            int smoothAlgorithm = Convert.ToInt32(configManager.getSmooth());
            float[] numSmoothWay_1, numSmoothWay_2, numSmoothWay_3, numSmoothWay_4;

            // The smoothing pipeline filters duplicated points, smooths with the configured
            // window, crops loop points against the ordered pressure range, and strips noise. Only
            // the last pair of outputs continues.
            if (1 == smoothAlgorithm)
            {
                var averagingSize = Convert.ToInt32(configManager.getAveragingSize());
                var numSmoothedWay_xy1 = SignatureTestResultCalculatorUtil.FilterDuplicatedPoint(numArray);
                var numSmoothedWay_xy2 = SignatureTestResultCalculatorUtil.FilterDuplicatedPoint(numArray1);
                var numSmoothed34_y = SignatureTestResultCalculatorUtil.Smooth(numSmoothedWay_xy1, averagingSize, 6);
                var numSmoothed34_x = SignatureTestResultCalculatorUtil.Smooth(numSmoothedWay_xy2, averagingSize, 6);

                // Corp loop point for anomaly data. 
                SignatureTestResultCalculatorUtil.CropLoopPoints(numSmoothed34_y, numSmoothed34_x, start1, end1, 0.0f, out numSmoothWay_1, out numSmoothWay_2);
                SignatureTestResultCalculatorUtil.RemoveNoiseData(numSmoothWay_1, numSmoothWay_2, start1, end1, 0.0f, out numSmoothWay_3, out numSmoothWay_4);
            }
            else
            {
                // Without smoothing, these are the same array objects as numArray and numArray1,
                // so the rounding below also changes the arrays later given to the friction
                // interpolation.
                numSmoothWay_3 = numArray;
                numSmoothWay_4 = numArray1;
            }

            // The counts are taken after smoothing and before rounding, as value counts.
            GetLine1PointCount = numSmoothWay_3.Length;
            GetLine2PointCount = numSmoothWay_4.Length;

            // Rounds to four decimals, e.g. 12.345678 becomes 12.3457.
            for ( int i=0;i<numSmoothWay_3.Length; i++)
            {
                numSmoothWay_3[i] = (float)Math.Round (numSmoothWay_3[i], 4);
            }

            for (int i = 0; i < numSmoothWay_4.Length; i++)
            {
                numSmoothWay_4[i] = (float)Math.Round(numSmoothWay_4[i], 4);
            }

            // The DUT pressure defaults to 50. A simulation pressure that parses but is smaller in
            // magnitude than SIG_PRESION aborts with a localized exception before any attribute is
            // written.
            var dutPressure = 50f;
            if ( (settingNode.Attributes [ DataAnalysisConst.kSettingAttrSimulationPressure ] != null) && ToolUtility.FloatCultureParse (settingNode.Attributes [ DataAnalysisConst.kSettingAttrSimulationPressure ].Value , out dutPressure) )
            {
                if ( Math.Abs ( dutPressure ) < SignatureTestResultCalculatorUtil.SIG_PRESION )
                {
                    throw new Exception( DataAnalysisModule.Properties.Strings.kLocalizationStringPleaseInputValidPressure );
                }
            }
            var IsNeedFlipping = true;
            if ( (settingNode.Attributes [ DataAnalysisConst.kSettingAttrSimulationFrictionFlip  ] != null) && ( settingNode.Attributes [ DataAnalysisConst.kSettingAttrSimulationFrictionFlip ].Value  == DataAnalysisConst.kValueDisable ) )
            {
                IsNeedFlipping = false;
            }
            var extendedSignatureTestResult = SignatureTestResultCalculatorUtil.ComputeExtSig(numSmoothWay_3, numSmoothWay_4, start1, end1, threshold, dutPressure, IsNeedFlipping);

            // The method name labels the CSV dumps. The dumps run before the null check, so a null
            // result is passed to the dump as well.
            string funcName = MethodBase.GetCurrentMethod().Name;

            UtilityHelper utilityManager = new UtilityHelper ();
            utilityManager.DumpArrayIntoCSV(funcName, numSmoothWay_3, "RawPoint1");
            utilityManager.DumpArrayIntoCSV(funcName, numSmoothWay_4, "RawPoint2");
            utilityManager.DumpArrayIntoCSV(funcName, extendedSignatureTestResult, "Extended");

            if (extendedSignatureTestResult == null)
            {
                generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelEdgeApp , string.Empty );
                generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelEdgeDep , string.Empty );
                generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelAve , string.Empty );
                generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrMaxCDUpFriction , string.Empty );
                generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrMaxCDDownFriction , string.Empty );
                generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrMaxCDAveFriction , string.Empty );
				generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrMinCDAveFriction , string.Empty );
				generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrPositionInAllRange , string.Empty );
                return;
            }
            // Unlike the other paths, this one judges edge applicability by results 0 and 1 alone:
            // they count as equal when within 0.001.
            var epsilon = 0.001;
            bool isEdgeNotApplicable = false;
            if ( Math.Abs( extendedSignatureTestResult[0] - extendedSignatureTestResult[1] ) < epsilon )
            {
                isEdgeNotApplicable = true;
                generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelEdgeApp , DataAnalysisConst.kGeneralResultAttrFullTravelNoneApplicableValue );
                generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelEdgeDep , DataAnalysisConst.kGeneralResultAttrFullTravelNoneApplicableValue );
            }
            else
            {
                generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelEdgeApp , string.Format(CultureInfo.InvariantCulture , DataAnalysisConst.kNumberFormatTwoDecimal , extendedSignatureTestResult[0]));
                generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelEdgeDep , string.Format(CultureInfo.InvariantCulture , DataAnalysisConst.kNumberFormatTwoDecimal , extendedSignatureTestResult[1]));
            }
            // With valid edges, the edge span replaces the DUT pressure as the scaling base. For
            // example, edges of 12.5 and 2.5 give 10, so a friction of 20 percent becomes 20 × 10
            // / 100 = 2.00.
            if (!isEdgeNotApplicable)
            {
                dutPressure = Math.Abs(extendedSignatureTestResult[0] - extendedSignatureTestResult[1]);
            }
            // Interpolation uses the converted arrays rather than the smoothed ones, plus result
            // 7. An empty string means it failed, and all eight attributes are then blanked,
            // including the edge values just written.
            string frictionText = SignatureInformationExtractUtil.InterpolationCalculateExtSigFriction(numArray, numArray1, start1, end1, dutPressure, extendedSignatureTestResult[7], SignatureResultExtractUtil.XmlStoredPressureUnitType, IsNeedFlipping, isEdgeNotApplicable);
            if (frictionText == string.Empty)
            {
                generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelEdgeApp , string.Empty );
                generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelEdgeDep , string.Empty );
                generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelAve , string.Empty );
                generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrMaxCDUpFriction , string.Empty );
                generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrMaxCDDownFriction , string.Empty );
                generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrMaxCDAveFriction , string.Empty );
				generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrMinCDAveFriction , string.Empty );
				generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrPositionInAllRange , string.Empty );
                return;
            }
            // Only the even-indexed values are kept as friction percentages, so "3,0.1,5,0.2,"
            // yields 3 and 5.
            float[] frictionData = ToolUtility.ConvertCulturefloatArray(frictionText.TrimEnd(new char[] { ',' }).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
            List<float> frictionList = new List<float>();
            for (int i = 0; i < frictionData.Length; i += 2)
            {
                frictionList.Add(frictionData[i]);
            }
            // Max, min and average friction are each written twice: scaled by the DUT pressure
            // over 100, and as the raw percentage. With a max of 20 and a DUT pressure of 10, the
            // first attribute gets "2.00" and the second "20.00".
            generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelAve , string.Format(CultureInfo.InvariantCulture , DataAnalysisConst.kNumberFormatTwoDecimal , Enumerable.Max(frictionList) * dutPressure / 100.0f));
            generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrMaxCDUpFriction , string.Format(CultureInfo.InvariantCulture , DataAnalysisConst.kNumberFormatTwoDecimal , Enumerable.Max(frictionList)));
            generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrMaxCDDownFriction , string.Format(CultureInfo.InvariantCulture , DataAnalysisConst.kNumberFormatTwoDecimal , Enumerable.Min(frictionList) * dutPressure / 100.0f));
            generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrMaxCDAveFriction , string.Format(CultureInfo.InvariantCulture , DataAnalysisConst.kNumberFormatTwoDecimal , Enumerable.Min(frictionList)));
			generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrMinCDAveFriction , string.Format(CultureInfo.InvariantCulture , DataAnalysisConst.kNumberFormatTwoDecimal , Enumerable.Average(frictionList) * dutPressure / 100.0f));
			generalResultsElement.SetAttribute(DataAnalysisConst.kGeneralResultAttrPositionInAllRange , string.Format(CultureInfo.InvariantCulture , DataAnalysisConst.kNumberFormatTwoDecimal , Enumerable.Average(frictionList)));

            // Results 2 to 7 are dumped as the phase chart, then the six friction figures in the
            // same order as the attributes above, each under its own localized column headers.
            List<float> phaseList = new List<float>();
            phaseList.Add(extendedSignatureTestResult[2]);
            phaseList.Add(extendedSignatureTestResult[3]);
            phaseList.Add(extendedSignatureTestResult[4]);
            phaseList.Add(extendedSignatureTestResult[5]);
            phaseList.Add(extendedSignatureTestResult[6]);
            phaseList.Add(extendedSignatureTestResult[7]);
            utilityManager.DumpArrayIntoCSV(DataAnalysisModule.Properties.Strings.kLocalizationStringPhaseChart, phaseList.ToArray(), DataAnalysisModule.Properties.Strings.kLocalizationStringPhaseChartItemColumnHeaders);
            phaseList.Clear();
            phaseList.Add(Enumerable.Max(frictionList) * dutPressure / 100.0f);
            phaseList.Add(Enumerable.Max(frictionList));
            phaseList.Add(Enumerable.Min(frictionList) * dutPressure / 100.0f);
            phaseList.Add(Enumerable.Min(frictionList));
            phaseList.Add(Enumerable.Average(frictionList) * dutPressure / 100.0f);
            phaseList.Add(Enumerable.Average(frictionList));
            utilityManager.DumpArrayIntoCSV(DataAnalysisModule.Properties.Strings.kLocalizationStringPhaseChart, phaseList.ToArray(), DataAnalysisModule.Properties.Strings.kLocalizationStringPhaseSummaryItemColumnHeaders);
        }

        /// <summary>
        /// Like the SVI3 path, but the caller supplies the pressure pair and no layout conversion
        /// is done. The data is optionally smoothed per configuration, then truncated to integers.
        /// After the unit and DUT pressure are set, ComputeExtSig's eight results map directly onto
        /// the attributes, as in the field-view path.
        /// </summary>
        public static void CalculateTestResultWithFirmwareVersion(XmlNode settingNode, XmlElement generalResultsElement, List<XmlElement> stepNodes, float start, float end, int firmware)
        {
            if (stepNodes.Count != 2)
            {
                return;
            }
            XmlElement item = stepNodes[0];
            XmlNode xmlNode = item.SelectSingleNode("ShortPacket");
            if (xmlNode == null)
            {
                xmlNode = item.SelectSingleNode("SigData");
            }
            XmlElement xmlElement = stepNodes[1];
            XmlNode xmlNode1 = xmlElement.SelectSingleNode("ShortPacket");
            if (xmlNode1 == null)
            {
                xmlNode1 = xmlElement.SelectSingleNode("SigData");
            }
            string[] strArrays = xmlNode.InnerText.TrimEnd(new char[] { ','}).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string[] strArrays1 = xmlNode1.InnerText.TrimEnd(new char[] { ','}).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            // Without smoothing, these arrays are passed on as they are and are truncated in place
            // below.
            float[] floatArrayFormatRow1 = ToolUtility.ConvertCulturefloatArray(strArrays);// as raw data read from file, without modification
            float[] floatArrayFormatRow2 = ToolUtility.ConvertCulturefloatArray(strArrays1);

            // Copies the arguments first so that min and max can be written back into start and
            // end.
            float xAxePressureInThisFunction = start;
            float yAxePressureInThisFunction = end;

            start = Math.Min(xAxePressureInThisFunction, yAxePressureInThisFunction);
            end = Math.Max(xAxePressureInThisFunction, yAxePressureInThisFunction);
            DataAnalysisConfig configManager = new DataAnalysisConfig();

            float threshold = ToolUtility.FloatCultureParse (configManager.getThreshold ());
            int smoothAlgorithm = Convert.ToInt32(configManager.getSmooth());
            float[] numSmoothWay_1, numSmoothWay_2, numSmoothWay_3, numSmoothWay_4;

            if (1 == smoothAlgorithm)
            {
                var averagingSize = Convert.ToInt32(configManager.getAveragingSize());
                var numSmoothedWay_xy1 = SignatureTestResultCalculatorUtil.FilterDuplicatedPoint(floatArrayFormatRow1);
                var numSmoothedWay_xy2 = SignatureTestResultCalculatorUtil.FilterDuplicatedPoint(floatArrayFormatRow2);
                var numSmoothed34_y = SignatureTestResultCalculatorUtil.Smooth(numSmoothedWay_xy1, averagingSize, 6);
                var numSmoothed34_x = SignatureTestResultCalculatorUtil.Smooth(numSmoothedWay_xy2, averagingSize, 6);

                // Corp loop point for anomaly data. 
                SignatureTestResultCalculatorUtil.CropLoopPoints(numSmoothed34_y, numSmoothed34_x, start, end, 0.0f, out numSmoothWay_1, out numSmoothWay_2);
                SignatureTestResultCalculatorUtil.RemoveNoiseData(numSmoothWay_1, numSmoothWay_2, start, end, 0.0f, out numSmoothWay_3, out numSmoothWay_4);
            }
            else
            {
                numSmoothWay_3 = floatArrayFormatRow1;
                numSmoothWay_4 = floatArrayFormatRow2;
            }

            // Records the value counts before the integer truncation below, which does not change
            // lengths.
            GetLine1PointCount = numSmoothWay_3.Length;
            GetLine2PointCount = numSmoothWay_4.Length;

            // The short cast truncates toward zero: 12.7 becomes 12 and -3.9 becomes -3. In this
            // path the truncation runs after smoothing, whereas the SVI3 path truncates raw data
            // before conversion.
            for (int i = 0; i < numSmoothWay_3.Length; i++)
            {
                numSmoothWay_3[i] = (short)numSmoothWay_3[i];
            }

            for (int i = 0; i < numSmoothWay_4.Length; i++)
            {
                numSmoothWay_4[i] = (short)numSmoothWay_4[i];
            }

            // Updates the shared pressure unit from this setting node.
            setCurrentCalPressUnit(settingNode);
            float pressureOfDUT = 50f;
            var pressureAttrRevised = settingNode.Attributes[DataAnalysisConst.kSettingAttrSimulationPressure];
            // Throws only when the simulation pressure is present, parses, and is smaller in
            // magnitude than SIG_PRESION.
            if ((pressureAttrRevised != null)
                && ToolUtility.FloatCultureParse(pressureAttrRevised.Value, out pressureOfDUT)
                && (Math.Abs(pressureOfDUT) < SignatureTestResultCalculatorUtil.SIG_PRESION))
            {
                throw new Exception(DataAnalysisModule.Properties.Strings.kLocalizationStringPleaseInputValidPressure );
            }
            // Friction flipping stays on unless the setting holds the disabled marker.
            var IsNeedFlipping = true;
            pressureAttrRevised = settingNode.Attributes[DataAnalysisConst.kSettingAttrSimulationFrictionFlip ];
            if ((pressureAttrRevised != null) && (pressureAttrRevised.Value == DataAnalysisConst.kValueDisable ))
            {
                IsNeedFlipping = false;
            }
            var extendedSignatureTestResult = SignatureTestResultCalculatorUtil.ComputeExtSig(numSmoothWay_3, numSmoothWay_4, start, end, threshold, pressureOfDUT, IsNeedFlipping);
            string funcName = MethodBase.GetCurrentMethod().Name;

            UtilityHelper utilityManager = new UtilityHelper();
            utilityManager.DumpArrayIntoCSV(funcName, numSmoothWay_3, "RawPoint1");
            utilityManager.DumpArrayIntoCSV(funcName, numSmoothWay_4, "RawPoint2");
            utilityManager.DumpArrayIntoCSV(funcName, extendedSignatureTestResult, "Extended");

            XmlElement generalResultsElement1 = generalResultsElement;
            if (extendedSignatureTestResult == null)
            {
                generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelEdgeApp , string.Empty );
                generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelEdgeDep , string.Empty );
                generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelAve , string.Empty );
                generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrMaxCDUpFriction , string.Empty );
                generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrMaxCDDownFriction , string.Empty );
                generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrMaxCDAveFriction , string.Empty );
				generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrMinCDAveFriction , string.Empty );
				generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrPositionInAllRange , string.Empty );
                return;
            }
            // The edges count as not applicable when results 3, 5 and 7 agree within 0.001;
            // otherwise results 0 and 1 are written as the edges.
            double epsilon = 0.001;
            if ( (Math.Abs(extendedSignatureTestResult[3] - extendedSignatureTestResult[5]) < epsilon) && (Math.Abs(extendedSignatureTestResult[5] - extendedSignatureTestResult[7]) < epsilon) )
            {
                generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelEdgeApp , DataAnalysisConst.kGeneralResultAttrFullTravelNoneApplicableValue );
                generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelEdgeDep , DataAnalysisConst.kGeneralResultAttrFullTravelNoneApplicableValue );
            }
            else
            {
                generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelEdgeApp , string.Format(CultureInfo.InvariantCulture, DataAnalysisConst.kNumberFormatTwoDecimal, extendedSignatureTestResult[0]));
                generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelEdgeDep , string.Format(CultureInfo.InvariantCulture, DataAnalysisConst.kNumberFormatTwoDecimal, extendedSignatureTestResult[1]));
            }
            // Results 2 to 7 map in index order onto the remaining attributes, the same mapping as
            // the field-view path.
            generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrFullTravelAve , string.Format(CultureInfo.InvariantCulture, DataAnalysisConst.kNumberFormatTwoDecimal, extendedSignatureTestResult[2]));
            generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrMaxCDUpFriction , string.Format(CultureInfo.InvariantCulture, DataAnalysisConst.kNumberFormatTwoDecimal, extendedSignatureTestResult[3]));
            generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrMaxCDDownFriction , string.Format(CultureInfo.InvariantCulture, DataAnalysisConst.kNumberFormatTwoDecimal, extendedSignatureTestResult[4]));
            generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrMaxCDAveFriction , string.Format(CultureInfo.InvariantCulture, DataAnalysisConst.kNumberFormatTwoDecimal, extendedSignatureTestResult[5]));
			generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrMinCDAveFriction , string.Format(CultureInfo.InvariantCulture, DataAnalysisConst.kNumberFormatTwoDecimal, extendedSignatureTestResult[6]));
			generalResultsElement1.SetAttribute(DataAnalysisConst.kGeneralResultAttrPositionInAllRange , string.Format(CultureInfo.InvariantCulture, DataAnalysisConst.kNumberFormatTwoDecimal, extendedSignatureTestResult[7]));
        }

        /// <summary>
        /// Dispatches by source. AP and SVI3 share one path, and the source is passed along to
        /// choose the resolution; FVP and FIELD_VIEW_LOGGING_33 have their own paths. Any other
        /// source leaves the element unchanged. Only the SVI3 path uses LayoutNode.
        /// </summary>
        public static void CalculateTestResult(XmlNode settingNode, XmlElement generalResultsElement, List<XmlElement> stepNodes, SignatureSource source, XmlNode LayoutNode)
        {
            if (source == SignatureSource.AP || source == SignatureSource.SVI3)
            {
                CalculateTestResultForSVI3(settingNode, generalResultsElement, stepNodes, LayoutNode, source);
            }
            else if (source == SignatureSource.FVP)
            {
                CalculateTestResultForFVP(settingNode, generalResultsElement, stepNodes);

            }
            else if ( source == SignatureSource.FIELD_VIEW_LOGGING_33 )
            {
                CalculateTestResultForFieldViewLogging(settingNode, generalResultsElement, stepNodes);
            }
        }

        /// <summary>
        /// Passes a null layout, so the SVI3 path skips the coefficient conversion and the integer
        /// truncation of raw values.
        /// </summary>
        public static void CalculateTestResult(XmlNode settingNode, XmlElement generalResultsElement, List<XmlElement> stepNodes, SignatureSource source)
        {
            CalculateTestResult(settingNode, generalResultsElement, stepNodes, source, null);
        }

        public static int THRESHOLDPERCENTAGE = 15;
    }
}
