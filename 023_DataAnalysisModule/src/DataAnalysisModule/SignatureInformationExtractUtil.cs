/*
 * Turns saved signature-test XML into display data and friction results. Metadata readers,
 * settings extractors and the SignatureData and Comment builders read attributes by constant names
 * and fall back to defaults or return null. Labels and values are translated through
 * ViewDiagResult.m_TextMap. Settings flow from ExtractSettings through ExtractFixSettings and the
 * per-test-type extractors into label/value pairs, which XmlCombinationToString joins into text.
 * The friction path flattens two curves into x,y float arrays, finds inflection points, pairs the
 * curves by interpolation at equal y and emits friction,y text. SignatureFromXML also writes
 * SignatureResultExtractUtil.XmlStoredPressureUnitType.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.Linq;
using SytaNix;
using SytaNix.Signature;
using System.Drawing;
using System.Reflection;

namespace DataAnalysisModule
{
    /// <summary>
    /// Members are all static. The state kept here is the set of lookup dictionaries below;
    /// translation tables and the device pressure unit are read from ViewDiagResult on each call,
    /// so results follow whatever those statics hold at that moment.
    /// </summary>
    public static class SignatureInformationExtractUtil
    {
        /// <summary>
        /// Maps a supply or fuel-selection attribute value to a text-map key for the supply row of
        /// the step-test settings. ExtractPressureAndSupply falls back to the entry for
        /// SWPTD_GasToFuel, so that key has to stay in this table or the fallback throws
        /// KeyNotFoundException.
        /// </summary>
        static readonly Dictionary<string, string> _gastoStr = new Dictionary<string, string>();
        /// <summary>
        /// Maps the actuator-type attribute value to the value shown in the fixed settings; values
        /// without an entry are shown unchanged.
        /// </summary>
        static readonly Dictionary<string, string> _sghtrippressStr = new Dictionary<string, string>();
        /// <summary>
        /// Used for the step-test row whose default label is SWPTD_DownSpeedName, to replace the
        /// raw attribute value before it is translated.
        /// </summary>
        static readonly Dictionary<string, string> _rateStr = new Dictionary<string, string>();
        /// <summary>
        /// Used for the step-test row whose default label is SWPTD_GoodDataChangeName; values
        /// without an entry pass through untouched.
        /// </summary>
        static readonly Dictionary<string, string> _gasDiameterStr = new Dictionary<string, string>();
        /// <summary>
        /// Used for the step-test rows whose default label is SWPTD_GasFlowWidthControlName. Two
        /// rows in the step list carry that label, so both go through this table.
        /// </summary>
        static readonly Dictionary<string, string> _boostatminusttpStr = new Dictionary<string, string>();
        private static Dictionary<string, string> _reservoirVolumeStr = new Dictionary<string, string>();
        /// <summary>
        /// Dictionary.Add throws ArgumentException on a repeated key. If two key constants added to
        /// one table ever share a value, the type initializer fails and every later use of this
        /// class raises TypeInitializationException. Keys use the default ordinal comparer, so
        /// letter case must match the XML exactly.
        /// </summary>
        static SignatureInformationExtractUtil()
        {
            _gastoStr.Add(StringConstants.SWPTD_GasToFuel, StringConstants.SWPTD_No);
            _gastoStr.Add(StringConstants.SWPTD_GasToFuelFalse, StringConstants.SWPTD_No);
            _gastoStr.Add(StringConstants.SWPTD_GasToPressure, StringConstants.SWPTD_GasPressure);
            _gastoStr.Add(StringConstants.SWPTD_GasToFuelTrue, StringConstants.SWPTD_Fuel);
            _gastoStr.Add(StringConstants.SWPTD_FuelSelect, StringConstants.SWPTD_BoosttoTank);
            _gastoStr.Add(StringConstants.SWPTD_FuelPress, StringConstants.SWPTD_TankPressure);
            _gasDiameterStr.Add(StringConstants.SWPTD_GasToPressure, StringConstants.SWPTD_GasDiameterPressure);
            _gasDiameterStr.Add(StringConstants.SWPTD_GasToFuelTrue, StringConstants.SWPTD_GasDiameterDefaultValue);
            _boostatminusttpStr.Add(StringConstants.SWPTD_GasToPressure, StringConstants.SWPTD_BoostatminusttpPressure);
            _boostatminusttpStr.Add(StringConstants.SWPTD_GasToFuelTrue, StringConstants.SWPTD_BoostatminusttpFuel);
            _boostatminusttpStr.Add(StringConstants.SWPTD_FuelSelect, StringConstants.SWPTD_BoostatminusttpSelect);
            _rateStr.Add(StringConstants.SWPTD_GasToPressure, StringConstants.SWPTD_GasRate);
            _rateStr.Add(StringConstants.SWPTD_GasToFuelTrue, StringConstants.SWPTD_GasDefaultValue);
            _sghtrippressStr.Add(StringConstants.SWPTD_GasToFuelFalse, StringConstants.SWPTD_SghPressure);
            _sghtrippressStr.Add(StringConstants.SWPTD_GasToPressure, StringConstants.SWPTD_GasPressure);
        }

        #region SignatureInformation

        // 得到签名数据的压力单位
        public static EPressureUnitType ExtractPressUnit(XmlNode SignatureSettingsNode)
        {
            // Starts from the device's configured unit, so a null node or a missing unit attribute
            // yields that unit instead of failing.
            EPressureUnitType pressUnit = ViewDiagResult.DTMSettingPressureUnitType;
            if (SignatureSettingsNode != null)
            {
                XmlAttribute xmlAtbString = SignatureSettingsNode.Attributes[StringConstants.SWPTD_PressureUnitEnum];
                if (xmlAtbString != null)
                {
                    // Conversion of the raw attribute text is left to PressureSwitch; no trimming
                    // is done here.
                    pressUnit = PressureSwitch.PressureUnitStrToEnum(xmlAtbString.Value);
                }
            }
            return pressUnit;
        }
        public static string ExtractDeviceID(XmlDocument xmlDoc)
        {
            // An empty string is returned both when the testMeta node is absent and when it has no
            // device-ID attribute, so callers cannot tell these cases apart. A present value is
            // trimmed.
            string deviceID = string.Empty;
            XmlNode node = xmlDoc.SelectSingleNode(StringConstants.TestMetaXmlPath);
            if (node == null)
            {
                return deviceID;
            }
            XmlAttribute xmlAtbString = node.Attributes[StringConstants.DeviceID];
            if (xmlAtbString == null)
            {
                return deviceID;
            }
            deviceID = xmlAtbString.Value.Trim();
            return deviceID;
        }
        public static float ExtractInterval(XmlNode node)
        {
            // The sampling period is read in milliseconds and returned in seconds, so an attribute
            // of 250 gives 0.25. The early return skips the division: a null node gives 100, while
            // a node without the attribute gives 0.1.
            float interval = 100;
            if (node == null)
            {
                return interval;
            }
            XmlAttribute xmlAtbString = node.Attributes[StringConstants.SWPTD_SamplingPeriod];
            if (xmlAtbString != null)
            {
                ToolUtility.FloatCultureParse(xmlAtbString.Value.Trim(), out interval);
            }
            interval /= 1000;
            return interval;
        }
        public static string ExtractType(XmlDocument xmlDoc)
        {
            XmlNode node = xmlDoc.SelectSingleNode(StringConstants.SWPTD_TestXmlPath);
            if (node == null)
            {
                return string.Empty;
            }
            XmlAttribute xmlAtbString = node.Attributes[StringConstants.SWPTD_TestType];
            if (xmlAtbString == null)
            {
                return string.Empty;
            }
            // The test type comes back trimmed and upper-cased, or empty when the node or
            // attribute is missing. ExtractParameterSettings hands this string to
            // ConversionUtil.ConvertFromType.
            return xmlAtbString.Value.Trim().ToUpper();
        }
        public static DateTime ExtractTime(XmlDocument xmlDoc)
        {
            XmlNode node = xmlDoc.SelectSingleNode(StringConstants.TestMetaXmlPath);
            if (node == null)
            {
                // A missing node, a missing attribute or a blank value all fall back to the
                // current time. The caller therefore cannot distinguish a missing timestamp from
                // one taken now.
                return (DateTime.Now);
            }
            XmlAttribute xmlAtbString = node.Attributes[StringConstants.SWPTD_CreateTime];
            if (xmlAtbString == null)
            {
                return DateTime.Now;
            }
            string time = xmlAtbString.Value.Trim();
            if (string.IsNullOrEmpty(time))
            {
                return DateTime.Now;
            }
            // The attribute must hold a plain integer. long.Parse with the invariant culture
            // throws FormatException or OverflowException for other text, and nothing here catches
            // it.
            return ConversionUtil.ConvertFromTime(long.Parse(time, CultureInfo.InvariantCulture));
        }
        #endregion

        #region Settings
        /// <summary>
        /// Builds one (label, value) pair per infoList entry. Item1 lists candidate attribute names
        /// in priority order, Item2 is the fallback label, Item3 the text-map key for the label and
        /// Item4 a suffix for the value. The label is translated but the value is not. For an entry
        /// ({A, B}, "Width", key, "%") on a node with B="5" and no A, the pair is (translation of
        /// key or "Width", "5%").
        /// </summary>
        private static List<Tuple<string, string>> ExtractSettingsInfo(XmlNode settingsNode, List<Tuple<List<string>, string, string, string>> infoList)
        {
            List<Tuple<string, string>> list = new List<Tuple<string, string>>();

            foreach (var item in infoList)
            {
                List<string> attributeNames = item.Item1;
                string defaultLabel = item.Item2;
                string labelKey = item.Item3;
                string postfix = item.Item4;
                // Rows are never dropped here: if no candidate attribute exists, the value shown
                // is SWPTD_No.
                string defaultValue = StringConstants.SWPTD_No;
                string label = null;
                // Set attribute value
                foreach (var name in attributeNames)
                {
                    // The first attribute present wins even when its value is empty, and the value
                    // is not trimmed; later names in the list are not consulted.
                    if (settingsNode.Attributes[name] != null)
                    {
                        defaultValue = settingsNode.Attributes[name].Value;
                        break;
                    }
                }

                // TryGetValue sets label to null on a miss, so the fallback assignment is
                // required.
                if (!ViewDiagResult.m_TextMap.TryGetValue(labelKey, out label))
                {
                    label = defaultLabel;
                }
                // Concatenating a null postfix adds nothing, so entries with no suffix show the
                // bare value.
                var tuple = new Tuple<string, string>(label, defaultValue + postfix);
                list.Add(tuple);
            }

            return list;
        }

        /// <summary>
        /// Joins pairs into display text in list order, writing label, DoubleSign, value and
        /// DoubleBreakLine for each kept pair. Pairs whose value is null or whitespace-only are
        /// left out, and an empty list gives an empty string.
        /// </summary>
        private static string XmlCombinationToString(List<Tuple<string, string>> xss)
        {
            StringBuilder builder = new StringBuilder();
            foreach (var item in xss)
            {
                if (item.Item2 != null && item.Item2.ToLower().IndexOf("NA") < 0 && item.Item2.Trim() != string.Empty)
                {
                    builder.Append(item.Item1);
                    builder.Append(StringConstants.DoubleSign).Append(item.Item2);
                    builder.Append(StringConstants.DoubleBreakLine);
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Returns the text-map translation of strLabel, the label itself when the map has no
        /// entry, and null for null input.
        /// </summary>
        public static string TranslateString(string strLabel)
        {
            string outCome = null;
            if (strLabel != null)
            {
                if (!ViewDiagResult.m_TextMap.TryGetValue(strLabel, out outCome))
                {
                    outCome = strLabel;
                }
            }
            return outCome;
        }
        
        /// <summary>
        /// The translated fixed settings come first and the test-type specific rows are appended
        /// after them. Consumers that rely on row order therefore see the fixed block at the top.
        /// </summary>
        public static List<Tuple<string, string>> ExtractSettings(XmlDocument xmlSettingsDoc)
        {
            List<Tuple<string, string>> strList = ExtractFixSettings(xmlSettingsDoc, true);
            strList.AddRange(ExtractParameterSettings(xmlSettingsDoc));
            return strList;
        }

        /// <summary>
        /// The fixed block keeps raw keys and values. The appended parameter rows are produced
        /// exactly as in ExtractSettings, so their labels still come from the text map.
        /// </summary>
        public static List<Tuple<string, string>> ExtractNoTransSettings(XmlDocument xmlSettingsDoc)
        {
            List<Tuple<string, string>> strList = ExtractFixSettings(xmlSettingsDoc, false);
            strList.AddRange(ExtractParameterSettings(xmlSettingsDoc));
            return strList;
        }

        /// <summary>
        /// The argument is a whole document despite its name. It is passed to ExtractSettings, and
        /// the resulting pairs are flattened by XmlCombinationToString.
        /// </summary>
        public static string ExtractSettingsString(XmlDocument settingsNode)
        {
            return XmlCombinationToString(ExtractSettings(settingsNode));
        }

        /// <summary>
        /// 提取固定设置部分
        /// </summary>
        /// <param name="settingsNode">XmlDocument节点</param>
        /// <returns>包含了固定项目的设置字符串列表 Settings Label + Settings Item Detail</returns>
        public static List<Tuple<string, string>> ExtractFixSettings(XmlDocument xmlSettingsDoc, bool isTranslation)
        {
            // A document without the settings node yields an empty list, never null.
            XmlNode settingsNode = xmlSettingsDoc.SelectSingleNode(StringConstants.SWPTD_SettingsXmlPath);
            if (settingsNode == null)
            {
                return new List<Tuple<string, string>>();
            }

            // Limit Param List
            List<Tuple<string, string, string>> limitList = new List<Tuple<string, string, string>>();
            // Each tuple is (attribute name, label key, default label). Item2 and Item3 are in the
            // reverse order of the infoList tuples used by ExtractSettingsInfo: here the text map
            // is searched with Item3, and Item2 is the fallback.
            limitList.Add(new Tuple<string, string, string>(StringConstants.SWPTD_Manufacturer, StringConstants.String_Manufacturer, StringConstants.SWPTD_ManufacturerLabel));

            limitList.Add(new Tuple<string, string, string>(StringConstants.SWPTD_Pressure, StringConstants.String_Pressure, StringConstants.SWPTD_PressureLabel));

            limitList.Add(new Tuple<string, string, string>(StringConstants.SWPTD_PressureUnitEnum, StringConstants.SWPTD_TestPressureUnit, StringConstants.SWPTD_TestPressureUnitLabel));

            limitList.Add(new Tuple<string, string, string>(StringConstants.SWPTD_ActuatorType, StringConstants.String_ActuatorType, StringConstants.SWPTD_ActuatorTypeLabel));
            List<Tuple<string, string>> outcome = new List<Tuple<string, string>>();
            // Rows keep the order of limitList: manufacturer, pressure, pressure unit, actuator
            // type.
            foreach (var item in limitList)
            {
                string attributeName = item.Item1;
                string labelKey = item.Item2;
                string defaultLabel = item.Item3;
                string attribute = null;

                // A row needs its attribute on the settings node. An absent attribute skips the
                // row entirely rather than showing a default.
                if (settingsNode.Attributes[attributeName] != null)
                {
                    attribute = settingsNode.Attributes[attributeName].Value;
                    string temporaryValue;
                    // The actuator type is remapped through _sghtrippressStr. On a miss
                    // TryGetValue leaves attribute untouched, so unmatched values are kept.
                    if (labelKey == StringConstants.String_ActuatorType)
                    {
                        if (_sghtrippressStr.TryGetValue(attribute, out temporaryValue))
                        {
                            attribute = temporaryValue;
                        }
                    }
                    else if (labelKey == StringConstants.SWPTD_TestPressureUnit)
                    {
                        // The unit row shows the device's configured unit rather than the unit
                        // stored in the XML. It is still emitted only when the XML carries the
                        // unit attribute.
                        var pressUnit = ViewDiagResult.DTMSettingPressureUnitType;//设备 压力设定值的单位
                        attribute = pressUnit.ToString();
                    }
                    else if (labelKey == StringConstants.String_Pressure)
                    {
                        // The pressure is converted from the unit stored in the XML to the device
                        // unit and formatted with two decimals. If the unit attribute is absent or
                        // the value does not parse as a float, the raw attribute text is shown
                        // unconverted.
                        if (settingsNode.Attributes[StringConstants.SWPTD_PressureUnitEnum] != null)
                        {
                            string xmlES = settingsNode.Attributes[StringConstants.SWPTD_PressureUnitEnum].Value;
                            float f;
                            if (ToolUtility.FloatCultureParse(attribute, out f))
                            {
                                float f2;
                                PressureSwitch.PressureDataSwitch(xmlES, f, ViewDiagResult.DTMSettingPressureUnitType.ToString(), out f2);
                                // ToString("0.00") uses the current culture, so the decimal
                                // separator follows the machine's regional settings.
                                attribute = f2.ToString("0.00");
                            }
                        }
                    }
                    string key = labelKey;
                    string value = attribute;
                    // With translation on, the key comes from the text-map entry for the default
                    // label, falling back to the label key, and the value is translated too,
                    // falling back to itself. Without translation, the raw label key and value are
                    // used.
                    if (isTranslation)
                    {
                        if (!ViewDiagResult.m_TextMap.TryGetValue(defaultLabel, out key))
                        {
                            key = labelKey;
                        }

                        if (attribute != null)
                        {
                            if (!ViewDiagResult.m_TextMap.TryGetValue(attribute, out value))
                            {
                                value = attribute;
                            }
                        }
                    }
                    // The NA check uses the untranslated value. A translated NA therefore does not
                    // hide a row, and an NA row is dropped whether or not translation is on.
                    if (attribute != StringConstants.SWPTD_NA)
                    {
                        Tuple<string, string> tmp = new Tuple<string, string>(key, value);
                        outcome.Add(tmp);
                    }
                }
            }
            return outcome;
        }

        /// <summary>
        /// Fixed settings only, translated and flattened to display text.
        /// </summary>
        public static string GetFixSettingsString(XmlDocument xmlSettingsDoc)
        {
            return XmlCombinationToString(ExtractFixSettings(xmlSettingsDoc, true));
        }

        /// <summary>
        /// 提取该次测试的设置部分数据
        /// </summary>
        /// <param name="xmlSettingsDoc">该次测试的Xml节点</param>
        /// <returns>Xml中该次测试设置的标签列表</returns>
        public static List<Tuple<string, string>> ExtractParameterSettings(XmlDocument xmlSettingsDoc)
        {
            // An empty list is returned when the settings node is missing, when the test type
            // resolves to ErrorTest, or when the type matches none of the five cases below.
            List<Tuple<string, string>> outcome = new List<Tuple<string, string>>();
            XmlNode settingsNode = xmlSettingsDoc.SelectSingleNode(StringConstants.SWPTD_SettingsXmlPath);
            if (settingsNode == null)
            {
                return outcome;
            }
            // ExtractType upper-cases the type before ConvertFromType sees it.
            SignatureType type = ConversionUtil.ConvertFromType(ExtractType(xmlSettingsDoc));
            if (type == SignatureType.ErrorTest)
            {
                return outcome;
            }
            // Each case passes the settings node, not the whole document, to its extractor.
            switch (type)
            {
                case SignatureType.StandardSignatureTest: outcome = ExtractStandardSettings(settingsNode); break;
                case SignatureType.ExtendSignatureTest: outcome = ExtractrExtendedTestSettings(settingsNode); break;
                case SignatureType.StepTest: outcome = ExtractStepTestSettings(settingsNode); break;
                case SignatureType.RampTest: outcome = ExtractRampTestSettings(settingsNode); break;
                case SignatureType.PFCTest: outcome = ExtractPFCTestSettings(settingsNode); break;
            }
            return outcome;
        }

        /// <summary>
        /// Parameter rows only, flattened to display text.
        /// </summary>
        public static string ExtractParameterSettingsString(XmlDocument xmlSettingsDoc)
        {
            return XmlCombinationToString(ExtractParameterSettings(xmlSettingsDoc));
        }

        public static List<Tuple<string, string>> ExtractStandardSettings(XmlNode settingsNode)
        {
            // One row: the stability or gas-flow-width value, taken from the first of four
            // candidate attributes that is present, with no suffix.
            List<Tuple<List<string>, string, string, string>> infoList = new List<Tuple<List<string>, string, string, string>> {
                new Tuple<List<string>, string, string, string>(
                        new List<string> { StringConstants.SWPTD_GasFlowWidth, StringConstants.SWPTD_StabilityDuration, StringConstants.SWPTD_StabilityGasFlowWidth, StringConstants.SWPTD_StabilityTime },
                        StringConstants.SWPTD_GasFlowWidthDefaultName, StringConstants.SWPTD_Duration, null)
            };

            return ExtractSettingsInfo(settingsNode, infoList);
        }

        /// <summary>
        /// Standard-test rows flattened to display text. The node passed in must be the settings
        /// node itself, not the document.
        /// </summary>
        public static string GetStandardSettingsString(XmlNode settingsNode)
        {
            return XmlCombinationToString(ExtractStandardSettings(settingsNode));
        }

        /// <summary>
        /// 得到扩展测试设置部分中的相关数据
        /// </summary>
        /// <param name="settingsNode">含有设置项目的该次测试的Xml节点</param>
        /// <returns>关键设置项目列表</returns>
        public static List<Tuple<string, string>> ExtractrExtendedTestSettings(XmlNode settingsNode)
        {
            // Three rows: start pressure and stop pressure with the percentage suffix, then the
            // stability duration. For the start row DownStartPressure is searched before
            // TestStart; the step and ramp lists search them in the opposite order.
            List<Tuple<List<string>, string, string, string>> infoList = new List<Tuple<List<string>, string, string, string>>
            {            
                new Tuple<List<string>, string, string, string>(
                    new List<string>{ StringConstants.SWPTD_DownStartPressure, StringConstants.SWPTD_TestStart }, 
                    StringConstants.SWPTD_DownStartPressureDefaultName, StringConstants.SWPTD_DownStartP, StringConstants.SWPTD_EngineerPercentage),
                new Tuple<List<string>, string, string, string>(
                    new List<string>{ StringConstants.SWPTD_DownStopPressure, StringConstants.SWPTD_TestEnd }, 
                    StringConstants.SWPTD_DownStopPressureDefaultName, StringConstants.SWPTD_DownStopP, StringConstants.SWPTD_EngineerPercentage),
                new Tuple<List<string>, string, string, string>(
                    new List<string>{ StringConstants.SWPTD_StabilityGasFlowWidth, StringConstants.SWPTD_StabilityDurationTime}, 
                    StringConstants.SWPTD_GasFlowWidthDefaultName, StringConstants.SWPTD_Duration, null)
            };

            return ExtractSettingsInfo(settingsNode, infoList);
        }

        /// <summary>
        /// Extended-test rows flattened to display text; the settings node is passed directly.
        /// </summary>
        public static string GetExtendedTestSettingsString(XmlNode settingsNode)
        {
            return XmlCombinationToString(ExtractrExtendedTestSettings(settingsNode));
        }

        /// <summary>
        /// Builds the supply row of the step-test settings. The label is the translated pressure
        /// default name, and the value is the translated key that _gastoStr gives for supplyValue.
        /// An unknown supplyValue uses the entry for SWPTD_GasToFuel instead of failing.
        /// </summary>
        private static Tuple<string, string> ExtractPressureAndSupply(string supplyValue)
        {
            string supplyLabel = null;
            if (!_gastoStr.TryGetValue(supplyValue, out supplyLabel))
            {
                supplyLabel = _gastoStr[StringConstants.SWPTD_GasToFuel];
            }
            string pressuredefName = null;
            if (!ViewDiagResult.m_TextMap.TryGetValue(StringConstants.SWPTD_SghPressDefaultName, out pressuredefName))
            {
                pressuredefName = StringConstants.SWPTD_SghPressLabel;
            }
            string defKey = null;
            if (!ViewDiagResult.m_TextMap.TryGetValue(supplyLabel, out defKey))
            {
                defKey = supplyLabel;
            }
            return new Tuple<string, string>(pressuredefName, defKey);
        }

        /// <summary>
        /// 得到步进测试设置部分中的相关数据
        /// </summary>
        /// <param name="settingsNode">含有设置项目的该次测试的Xml节点</param>
        /// <returns>关键设置项目列表</returns>
        public static List<Tuple<string, string>> ExtractStepTestSettings(XmlNode settingsNode)
        {
            // Without the attribute, the supply value defaults to SWPTD_GasToFuel, which goes
            // through the same lookup as any other value.
            string sttpValue = StringConstants.SWPTD_GasToFuel;
            if (settingsNode.Attributes[StringConstants.SWPTD_SghTripPressure] != null)
            {
                sttpValue = settingsNode.Attributes[StringConstants.SWPTD_SghTripPressure].Value;
            }
            var PressureAndSupply = ExtractPressureAndSupply(sttpValue);
            // The supply row is placed first, and the rows built from infoList follow in list
            // order.
            List<Tuple<string, string>> outcome = new List<Tuple<string, string>> { PressureAndSupply };

            // Eleven rows in fixed order. Unlike ExtractSettingsInfo, the loop below skips blank
            // attribute values, starts from SWPTD_NA, remaps some values through the static tables
            // and translates the value as well as the label.
            List<Tuple<List<string>, string, string, string>> infoList = new List<Tuple<List<string>, string, string, string>>() {                
                new Tuple<List<string>, string, string, string>(
                    new List<string> { StringConstants.SWPTD_PressureGenerator, StringConstants.SWPTD_PressureGeneratorDefault }, 
                    StringConstants.SWPTD_PressureGui, StringConstants.SWPTD_PressureGuiType, StringConstants.SWPTD_PressureGuiUnit),
                new Tuple<List<string>, string, string, string>(
                    new List<string>{ StringConstants.SWPTD_StepSetting, StringConstants.SWPTD_StepSettingDefaultName }, 
                    StringConstants.SWPTD_StepSettingLabel, StringConstants.SWPTD_GasToFuelBack, StringConstants.SWPTD_StepSettingUnit),
                new Tuple<List<string>, string, string, string>(
                    new List<string>{ StringConstants.SWPTD_TestStart, StringConstants.SWPTD_DownStartPressure }, 
                    StringConstants.SWPTD_DownStartPressureDefaultName, StringConstants.SWPTD_DownStartP, StringConstants.SWPTD_EngineerPercentage),
                new Tuple<List<string>, string, string, string> (
                    new List<string>{ StringConstants.SWPTD_DownStopPressure, StringConstants.SWPTD_GasToPressureFalse, StringConstants.SWPTD_TestEnd },
                    StringConstants.SWPTD_DownStopPressureDefaultName, StringConstants.SWPTD_DownStopP, StringConstants.SWPTD_EngineerPercentage),
                new Tuple<List<string>, string, string, string> (
                    new List<string>{ StringConstants.SWPTD_StepGasFlowWidth, StringConstants.SWPTD_StepStabilityDuration },
                    StringConstants.SWPTD_StepGasFlowWidthDefaultName, StringConstants.SWPTD_StepDuration, StringConstants.SWPTD_EngineerPercentage),
                new Tuple<List<string>, string, string, string> (
                    new List<string>{ StringConstants.SWPTD_GasFlowWidthControl },
                    StringConstants.SWPTD_GasFlowWidthControlName, StringConstants.SWPTD_GasFlowWidthState, null),
                new Tuple<List<string>,string,string,string> (
                    new List<string>{ StringConstants.SWPTD_DownSpeed },
                    StringConstants.SWPTD_DownSpeedName, StringConstants.SWPTD_SpeedPercentageState, null),
                new Tuple<List<string>, string, string, string> (
                    new List<string>{ StringConstants.SWPTD_GoodDataChange },
                    StringConstants.SWPTD_GoodDataChangeName, StringConstants.SWPTD_Highprecision, null),
                new Tuple<List<string>, string, string, string> (
                    new List<string>{ StringConstants.SWPTD_DownSpeedName },
                    StringConstants.SWPTD_GasFlowWidthControlName, StringConstants.SWPTD_DownSpeedState, null),
                new Tuple<List<string>, string, string, string> (
                    new List<string>{ StringConstants.SWPTD_Filter},
                    StringConstants.SWPTD_FilterName, StringConstants.SWPTD_Wavefilter, StringConstants.SWPTD_EngineerPercentage),
                new Tuple<List<string>, string, string, string> (
                    new List<string>{ StringConstants.SWPTD_DataSmooth},
                    StringConstants.SWPTD_DataSmoothName, StringConstants.SWPTD_Smoothcontrol, StringConstants.SWPTD_EngineerPercentage)
           };
            foreach (var item in infoList)
            {
                List<string> attributeNames = item.Item1;
                string defaultLabel = item.Item2;
                string labelKey = item.Item3;
                string postfix = item.Item4;
                string value = StringConstants.SWPTD_NA;
                string label = null;
                string translatedValue = null;
                foreach (var name in attributeNames)
                {
                    // A blank or whitespace-only value does not stop the search; the next
                    // candidate name is tried. If none has text, the row keeps SWPTD_NA.
                    if (settingsNode.Attributes[name] != null && settingsNode.Attributes[name].Value.Trim() != string.Empty)
                    {
                        value = settingsNode.Attributes[name].Value;
                        string mappedValue = null;
                        // The remapping table is chosen by the row's default label (Item2), not by
                        // the attribute name that matched. Values missing from the chosen table
                        // are kept as read.
                        if (defaultLabel == StringConstants.SWPTD_GoodDataChangeName)
                        {
                            if (_gasDiameterStr.TryGetValue(value, out mappedValue))
                            {
                                value = mappedValue;
                            }
                        }
                        else if (defaultLabel == StringConstants.SWPTD_DownSpeedName)
                        {
                            if (_rateStr.TryGetValue(value, out mappedValue))
                            {
                                value = mappedValue;
                            }
                        }
                        else if (defaultLabel == StringConstants.SWPTD_GasFlowWidthControlName)
                        {
                            if (_boostatminusttpStr.TryGetValue(value, out mappedValue))
                            {
                                value = mappedValue;
                            }
                        }
                        // The search stops at the first candidate with text, so later attribute
                        // names are ignored.
                        break;
                    }
                }
                // TryGetValue nulls the out value on a miss, so each fallback reassignment is
                // needed: the label falls back to the default label and the value to its
                // untranslated text.
                if (!ViewDiagResult.m_TextMap.TryGetValue(labelKey, out label))
                {
                    label = defaultLabel;
                }
                if (!ViewDiagResult.m_TextMap.TryGetValue(value, out translatedValue))
                {
                    translatedValue = value;
                }
                // The suffix is appended after translation, so a value 50 with suffix
                // SWPTD_EngineerPercentage shows 50 followed by that constant's text. Every
                // infoList entry produces a row, even one that shows NA.
                outcome.Add(new Tuple<string, string>(label, translatedValue + postfix));
            }
            return outcome;
        }

        public static string GetStepTestSettingsString(XmlNode settingsNode)
        {
            return XmlCombinationToString(ExtractStepTestSettings(settingsNode));
        }

        /// <summary>
        /// 得到梯度测试设置部分中的相关数据
        /// </summary>
        /// <param name="settingsNode">含有设置项目的该次测试的Xml节点</param>
        /// <returns>关键设置项目列表</returns>
        public static List<Tuple<string, string>> ExtractRampTestSettings(XmlNode settingsNode)
        {
            // Six rows: generator, start and stop pressure, stability, and two duration rates,
            // each with its own suffix constant. Candidate order matters; for the stop pressure,
            // SWPTD_GasToPressureFalse is searched before DownStopPressure.
            List<Tuple<List<string>, string, string, string>> infoList = new List<Tuple<List<string>, string, string, string>>
            {
                new Tuple<List<string>, string, string, string>(
                        new List<string>{StringConstants.SWPTD_Generator, StringConstants.SWPTD_PressureGenerator, StringConstants.SWPTD_FlowWidth},
                        StringConstants.SWPTD_PressureGui, StringConstants.SWPTD_PressureGuiType, StringConstants.SWPTD_RampGenerator),
                new Tuple<List<string>, string, string, string>(
                        new List<string>{StringConstants.SWPTD_TestStart, StringConstants.SWPTD_DownStartPressure},
                        StringConstants.SWPTD_DownStartPressureDefaultName,StringConstants.SWPTD_DownStartP, StringConstants.SWPTD_EngineerPercentage),
                new Tuple<List<string>, string, string, string>(
                        new List<string>{StringConstants.SWPTD_GasToPressureFalse, StringConstants.SWPTD_DownStopPressure},
                        StringConstants.SWPTD_DownStopPressureDefaultName,StringConstants.SWPTD_DownStopP, StringConstants.SWPTD_EngineerPercentage),
                new Tuple<List<string>, string, string, string>(
                        new List<string>{ StringConstants.SWPTD_StabilityDuration,StringConstants.SWPTD_GasFlowWidth,StringConstants.SWPTD_GasFlowWidthDefaultName},
                        StringConstants.SWPTD_GasFlowWidthDefaultName,StringConstants.SWPTD_Duration, StringConstants.SWPTD_StabilityRange),
                new Tuple<List<string>, string, string, string>(
                    new List<string>{ StringConstants.SWPTD_CategoryDurationCapital,StringConstants.SWPTD_HighDuration},
                    StringConstants.SWPTD_HighDuration,StringConstants.SWPTD_HighDurationRateOfChange, StringConstants.SWPTD_RPerSecondStr),
                new Tuple<List<string>, string, string, string>(
                    new List<string>{StringConstants.SWPTD_MessDuration,StringConstants.SWPTD_DetailsDuration},
                    StringConstants.SWPTD_MessDurationDefaultName,StringConstants.SWPTD_MessDurationRatio, StringConstants.SWPTD_RSecondPressure)
            };
            return ExtractSettingsInfo(settingsNode, infoList);
        }

        /// <summary>
        /// PFC测试设置项目提取
        /// </summary>
        /// <param name="settingsNode">含有设置项目的该次测试的Xml节点</param>
        /// <returns>关键设置项目列表</returns>
        public static List<Tuple<string, string>> ExtractPFCTestSettings(XmlNode settingsNode)
        {
            // 压力单位
            XmlAttribute pressUnit = settingsNode.Attributes[StringConstants.SWPTD_PressureUnitEnum];
            // The unit suffix defaults to StringConstants.Psi when the settings node has no unit
            // attribute and is the raw attribute text otherwise, prefixed with LeftStringBracket.
            // It is appended to the upper-limit and minimum pressure rows.
            string sPressUnit = StringConstants.Psi;
            if (pressUnit != null)
            {
                sPressUnit = pressUnit.Value;
            }
            sPressUnit = StringConstants.LeftStringBracket + sPressUnit;


            // Five rows. The supply pressure row uses String_Empty as its suffix, and the last two
            // rows repeat definitions from the ramp-test list.
            List<Tuple<List<string>, string, string, string>> infoList = new List<Tuple<List<string>, string, string, string>>
            {
                new Tuple<List<string>, string, string, string>(
                    new List<string>{ StringConstants.SWPTD_StartPressure, StringConstants.SWPTD_StartPressureSupply, StringConstants.SWPTD_PressureSup },
                    StringConstants.SWPTD_PressureSup, StringConstants.SWPTD_GasToPressureBack, StringConstants.String_Empty),
                new Tuple<List<string>, string, string, string>(
                    new List<string>{ StringConstants.SWPTD_UpperLimitPressure, StringConstants.SWPTD_DownStartPressure},
                    StringConstants.SWPTD_UpperLimitPress, StringConstants.SWPTD_UpperLimitP,sPressUnit),
                new Tuple<List<string>, string, string, string>(
                    new List<string>{ StringConstants.SWPTD_MinimumPressureValue, StringConstants.SWPTD_DownStopPressure},
                    StringConstants.SWPTD_Minimumpressure, StringConstants.SWPTD_MinimumP,sPressUnit),
                new Tuple<List<string>, string, string, string>(
                    new List<string>{ StringConstants.SWPTD_Generator, StringConstants.SWPTD_PressureGenerator, StringConstants.SWPTD_FlowWidth },
                    StringConstants.SWPTD_PressureGui, StringConstants.SWPTD_PressureGuiType,StringConstants.SWPTD_RampGenerator),
                new Tuple<List<string>, string, string, string>(
                    new List<string>{ StringConstants.SWPTD_StabilityDuration, StringConstants.SWPTD_GasFlowWidth, StringConstants.SWPTD_GasFlowWidthDefaultName },
                    StringConstants.SWPTD_GasFlowWidthDefaultName, StringConstants.SWPTD_Duration, StringConstants.SWPTD_StabilityRange)
            };
            return ExtractSettingsInfo(settingsNode, infoList);
        }

        /// <summary>
        /// Ramp-test rows flattened to display text; the settings node is passed directly.
        /// </summary>
        public static string GetRampTestSettingsString(XmlNode settingsNode)
        {
            return XmlCombinationToString(ExtractRampTestSettings(settingsNode));
        }

        #endregion

        #region Signature

        /// <summary>
        /// 从"testMeta"XML节点中提取设备的基本信息，并存入最终要返回的SignatureData中
        /// </summary>
        /// <param name="test">XmlNode: "signatureTest" Node in Test Document</param>
        /// <returns>返回"Signature"类的具体实现"SignatureData"</returns>
        public static SignatureData SignatureFromXML(XmlNode test)
        {
            // Any missing required piece makes the method return null. The test-type attribute,
            // the testMeta child node and its create-time attribute are dereferenced without
            // checks, and a non-integer create time or sequencer ID makes long.Parse throw. The
            // catch turns all of these into a null result, so callers must check for null.
            SignatureData sig = new SignatureData();
            try
            {
                XmlAttribute xatr = test.Attributes[StringConstants.SWPTD_Guid];
                sig.Guid = xatr == null ? StringConstants.String_Empty : xatr.Value;
                sig.Type = test.Attributes[StringConstants.SWPTD_TestType].Value;
                sig.Filename = StringConstants.String_DefaultFilename;
                // meta is used without a null check; a test node lacking the testMeta child ends
                // in the catch below.
                XmlNode meta = test.SelectSingleNode(StringConstants.SWPTD_TestMetaXmlPath);
                xatr = meta.Attributes[StringConstants.SWPTD_ManufacturerID];
                sig.ManufacturerID = xatr == null ? StringConstants.String_DeviceManufacturerIDDefaultValue : xatr.Value;
                xatr = meta.Attributes[StringConstants.SWPTD_DeviceTypeID];
                sig.DeviceTypeID = xatr == null ? StringConstants.SWPTD_DeviceTypeIDDefaultValue : xatr.Value;
                xatr = meta.Attributes[StringConstants.SWPTD_DeviceTypeEnum];
                // A device-type enum equal to SWPTD_GasToFuelTrue overrides whatever DeviceTypeID
                // was read above with the fuel device type.
                if (xatr != null && xatr.Value.Equals(StringConstants.SWPTD_GasToFuelTrue))
                {
                    sig.DeviceTypeID = StringConstants.String_FuelDeviceType;
                }
                xatr = meta.Attributes[StringConstants.DeviceID];
                sig.DeviceID = xatr == null ? StringConstants.String_Empty : xatr.Value;
                xatr = meta.Attributes[StringConstants.SWPTD_Tag];
                sig.Tag = xatr == null ? StringConstants.String_Empty : xatr.Value;
                xatr = meta.Attributes[StringConstants.SWPTD_SequencerTaskExecutionID];
                string tmp = xatr == null ? StringConstants.String_Empty : xatr.Value;
                // The sequencer ID is set only for non-blank text; otherwise SignatureData keeps
                // its own default.
                if (!string.IsNullOrWhiteSpace(tmp))
                {
                    sig.SequencerTaskExecutionID = long.Parse(tmp, CultureInfo.InvariantCulture);
                }
                xatr = meta.Attributes[StringConstants.SWPTD_AppUserName];
                sig.UserName = xatr == null ? StringConstants.String_Empty : xatr.Value;
                long time = long.Parse(meta.Attributes[StringConstants.SWPTD_CreateTime].Value.Trim(), CultureInfo.InvariantCulture);
                sig.CreateTime = ConversionUtil.ConvertFromTime(time);
                xatr = meta.Attributes[StringConstants.SWPTD_SerialNumber];
                sig.SerialNumber = xatr == null ? StringConstants.String_Empty : xatr.Value;
                // The pressure unit comes from the settings node through ExtractPressUnit, so a
                // missing node or attribute falls back to the device unit rather than failing.
                sig.PressureUnit = ExtractPressUnit(test.SelectSingleNode(StringConstants.SWPTD_SettingsNodeXmlPath));
                // Side effect: the static unit on SignatureResultExtractUtil is overwritten with
                // this signature's unit. Code reading it afterwards sees the unit of whichever
                // signature was parsed last.
                SignatureResultExtractUtil.XmlStoredPressureUnitType = sig.PressureUnit;
                // The full XML of the test node is kept as Data, the text that
                // InterpolationCalculateExtSigFriction and ExtractExtSigEngineerPoints load back
                // into an XmlDocument.
                sig.Data = test.OuterXml;
            }
            catch (Exception)
            {
                return null;
            }
            return sig;
        }

        /// <summary>
        /// Same as the single-argument overload except for the device-type fallback below. The
        /// rest, including the static pressure-unit write, is repeated unchanged.
        /// </summary>
        public static SignatureData SignatureFromXML(XmlNode test, string deviceTypeId)
        {
            SignatureData sig = new SignatureData();
            try
            {
                XmlAttribute xatr = test.Attributes[StringConstants.SWPTD_Guid];
                sig.Guid = xatr == null ? StringConstants.String_Empty : xatr.Value;
                sig.Type = test.Attributes[StringConstants.SWPTD_TestType].Value;
                sig.Filename = StringConstants.String_DefaultFilename;
                XmlNode meta = test.SelectSingleNode(StringConstants.SWPTD_TestMetaXmlPath);
                xatr = meta.Attributes[StringConstants.SWPTD_ManufacturerID];
                sig.ManufacturerID = xatr == null ? StringConstants.String_DeviceManufacturerIDDefaultValue : xatr.Value;
                xatr = meta.Attributes[StringConstants.SWPTD_DeviceTypeID];
                sig.DeviceTypeID = xatr == null ? StringConstants.SWPTD_DeviceTypeIDDefaultValue : xatr.Value;
                // deviceTypeId replaces the default only when the XML has no DeviceTypeID
                // attribute and the argument differs from String_Empty. The enum check that
                // follows can still override it with the fuel device type.
                if (xatr == null && deviceTypeId != StringConstants.String_Empty)
                {
                    sig.DeviceTypeID = deviceTypeId;
                }
                xatr = meta.Attributes[StringConstants.SWPTD_DeviceTypeEnum];
                if (xatr != null && xatr.Value.Equals(StringConstants.SWPTD_GasToFuelTrue))
                {
                    sig.DeviceTypeID = StringConstants.String_FuelDeviceType;
                }
                xatr = meta.Attributes[StringConstants.DeviceID];
                sig.DeviceID = xatr == null ? StringConstants.String_Empty : xatr.Value;
                xatr = meta.Attributes[StringConstants.SWPTD_Tag];
                sig.Tag = xatr == null ? StringConstants.String_Empty : xatr.Value;
                xatr = meta.Attributes[StringConstants.SWPTD_SequencerTaskExecutionID];
                string tmp = xatr == null ? StringConstants.String_Empty : xatr.Value;
                if (!string.IsNullOrWhiteSpace(tmp))
                {
                    sig.SequencerTaskExecutionID = long.Parse(tmp, CultureInfo.InvariantCulture);
                }
                xatr = meta.Attributes[StringConstants.SWPTD_AppUserName];
                sig.UserName = xatr == null ? StringConstants.String_Empty : xatr.Value;
                long time = long.Parse(meta.Attributes[StringConstants.SWPTD_CreateTime].Value.Trim(), CultureInfo.InvariantCulture);
                sig.CreateTime = ConversionUtil.ConvertFromTime(time);
                xatr = meta.Attributes[StringConstants.SWPTD_SerialNumber];
                sig.SerialNumber = xatr == null ? StringConstants.String_Empty : xatr.Value;
                sig.PressureUnit = ExtractPressUnit(test.SelectSingleNode(StringConstants.SWPTD_SettingsNodeXmlPath));
                SignatureResultExtractUtil.XmlStoredPressureUnitType = sig.PressureUnit;
                sig.Data = test.OuterXml;
            }
            catch (Exception)
            {
                return null;
            }
            return sig;
        }
        #endregion

        #region Comment

        public static Comment CommentFromXML(XmlNode test)
        {
            // Every attribute read here is required. A missing one, or a missing comments child,
            // throws NullReferenceException inside the try, and the method returns null.
            Comment comment = new Comment();
            try
            {
                comment.Guid = test.Attributes[StringConstants.SWPTD_CommentGuid].Value;
                // An empty or whitespace comment ID leaves TestGuid unset. Otherwise the ID is
                // split on '_' and the second part is taken, so "c_1234_x" gives "1234". An ID
                // without an underscore throws IndexOutOfRangeException and yields null.
                if (!test.Attributes[StringConstants.SWPTD_CommentId].Value.Trim().Equals(StringConstants.String_Empty))
                {
                    comment.TestGuid = test.Attributes[StringConstants.SWPTD_CommentId].Value.Split('_')[1];
                }
                comment.TimeStamp = test.Attributes[StringConstants.SWPTD_TimeStamp].Value;
                comment.Type = test.Attributes[StringConstants.SWPTD_Type].Value;
                comment.User = test.Attributes[StringConstants.SWPTD_CommentUser].Value;
                // Notes take the inner text of the child node, so nested element text is
                // concatenated and markup is dropped.
                comment.Notes = test.SelectSingleNode(StringConstants.SWPTD_CommentsXmlPath).InnerText;
            }
            catch (Exception)
            {
                return null;
            }
            return comment;
        }
        #endregion

        #region Parse Results

        /// <summary>
        /// Finds the x at which a polyline, given as flat x,y pairs, reaches the y value. The
        /// direction is ascending unless the array is longer than four floats and its first y
        /// exceeds its last. For {0,0, 10,20, 20,40} and value 30, the segment from (10,20) to
        /// (20,40) matches, giving (30-20)*(20-10)/(40-20)+10 = 15, and nStartIndex becomes 2.
        /// </summary>
        public static float InterpolationPoint(float[] line, float value, ref int nStartIndex, out bool bFind)
        {
            float result = 0;
            bFind = false;
            bool bAscending = true;
            if (line.Length > 4 && line[1] > line[line.Length - 1])
            {
                bAscending = false;
            }
            int nIndex;
            // The scan starts at nStartIndex and steps two floats per point, so nStartIndex must
            // be even to stay on x entries. Callers reuse the index to continue forward from the
            // last hit; a value whose segment lies before nStartIndex is not found by this loop.
            for (nIndex = nStartIndex; nIndex < line.Length; nIndex += 2)
            {
                if (nIndex + 3 < line.Length)
                {

                    float fx1 = line[nIndex];
                    float fy1 = line[nIndex + 1];
                    float fx2 = line[nIndex + 2];
                    float fy2 = line[nIndex + 3];
                    // Flat segments (fy1 equal to fy2) are skipped, which keeps the division below
                    // from dividing by zero. The first bracketing segment wins, and its end points
                    // count as inside.
                    if ((bAscending) && (fy1 <= value) && (fy2 >= value) && (fy1 != fy2))
                    {
                        bFind = true;
                        result = (value - fy1) * (fx2 - fx1) / (fy2 - fy1) + fx1;
                        nStartIndex = nIndex;
                        break;
                    }
                    else if ((!bAscending) && (fy1 >= value) && (fy2 <= value) && (fy1 != fy2))
                    {
                        bFind = true;
                        result = (value - fy1) * (fx2 - fx1) / (fy2 - fy1) + fx1;
                        nStartIndex = nIndex;
                        break;
                    }
                }
            }
            // With no bracketing segment, the index is reset to 0 and the value is extrapolated
            // from the first segment if it lies beyond the first y, or from the last segment if
            // beyond the last y. In the ascending example, value -10 gives (-10-0)*(10-0)/(20-0)+0
            // = -5. A value inside the range that is still unbracketed, or an array under four
            // floats, leaves bFind false and returns 0.
            if ((!bFind) && (3 < line.Length))
            {
                nStartIndex = 0;
                float fx1, fy1, fx2, fy2;
                if (bAscending)
                {
                    fx1 = line[0];
                    fy1 = line[1];
                    fx2 = line[2];
                    fy2 = line[3];
                    if (value < fy1)
                    {
                        result = (value - fy1) * (fx2 - fx1) / (fy2 - fy1) + fx1;
                        bFind = true;
                    }
                    fx1 = line[line.Length - 4];
                    fy1 = line[line.Length - 3];
                    fx2 = line[line.Length - 2];
                    fy2 = line[line.Length - 1];
                    if (value > fy2)
                    {
                        result = (value - fy1) * (fx2 - fx1) / (fy2 - fy1) + fx1;
                        bFind = true;
                    }
                }
                else
                {
                    fx1 = line[0];
                    fy1 = line[1];
                    fx2 = line[2];
                    fy2 = line[3];
                    if (value > fy1)
                    {
                        result = (value - fy1) * (fx2 - fx1) / (fy2 - fy1) + fx1;
                        bFind = true;
                    }
                    fx1 = line[line.Length - 4];
                    fy1 = line[line.Length - 3];
                    fx2 = line[line.Length - 2];
                    fy2 = line[line.Length - 1];
                    if (value < fy2)
                    {
                        result = (value - fy1) * (fx2 - fx1) / (fy2 - fy1) + fx1;
                        bFind = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Computes extended-signature friction at matching positions of two curves, given as flat
        /// x,y arrays, and returns text of alternating friction and y values. The lines are
        /// positioned using their inflection points, paired point by point at equal y, stripped of
        /// leading points per IsSlopeChangedContinuity, and trimmed of head and tail outliers. The
        /// friction of a pair is |x1 - x2| * 100 / (2 * sPressure).
        /// </summary>
        public static string InterpolationCalculateExtSigFriction(float[] line1, float[] line2, float start, float end,
            float sPressure, float fAvgFrictionPct, EPressureUnitType LinePresUnitType, bool bSingle, bool bNoSpringRange)
        {
            // DataAnalysisConfig is created on each call and read for every threshold and flag
            // used below, so configuration changes take effect on the next call.
            DataAnalysisConfig shareConfigInfo = new DataAnalysisConfig();
            float fThreshold = ToolUtility.FloatCultureParse(shareConfigInfo.getThreshold());
            float[] calRes = LinearCalResult(line1, line2, start, end, fThreshold, sPressure, bSingle);
            float avgF = fAvgFrictionPct;
            float fThresholdExtFriRlt = ToolUtility.FloatCultureParse(shareConfigInfo.getExtFrictionResultThreshold());

            // This band decides which boundary points are accepted. For positive inputs it is the
            // average friction plus or minus fThresholdExtFriRlt percent, so average 4 with
            // threshold 25 gives 3 to 5. It is built from the passed-in average, not from the
            // recomputed avgF.
            float upperThresholdExtFrictionRlt = fAvgFrictionPct * (1 + fThresholdExtFriRlt / 100);
            float lowerThresholdExtFrictionRlt = fAvgFrictionPct * (1 - fThresholdExtFriRlt / 100);
            lowerThresholdExtFrictionRlt = Math.Min(lowerThresholdExtFrictionRlt, upperThresholdExtFrictionRlt);
            upperThresholdExtFrictionRlt = Math.Max(lowerThresholdExtFrictionRlt, upperThresholdExtFrictionRlt);
            // calRes[7] replaces the passed-in average when available. A null result from
            // LinearCalResult, or a shorter array, throws here, and the catch keeps
            // fAvgFrictionPct.
            try
            {
                avgF = calRes[7];
            }
            catch (Exception)
            {
                avgF = fAvgFrictionPct;
            }

            List<float> rawLine1 = new List<float>();
            List<float> rawLine2 = new List<float>();
            // Inflection y values for each raw line between start and end. These calls run before
            // the clamping below, but ExtractInflectionPoint clamps its own copies of start and
            // end.
            rawLine1 = ExtractInflectionPoint(line1, start, end, LinePresUnitType, bNoSpringRange);
            rawLine2 = ExtractInflectionPoint(line2, start, end, LinePresUnitType, bNoSpringRange);
            List<float> extFrictionCal = new List<float>();
            float fThreshold1;
            if (start < 5 && end < 10 || start > 90 && end > 95 || end < 5 && start < 10 || end > 90 && start > 95)
            {
                fThreshold1 = fThreshold / (1);
            }
            else if (Math.Abs(end - start) >= 20)
            {
                fThreshold1 = fThreshold / (1);
            }
            else
            {
                fThreshold1 = fThreshold / (1);
            }
            //验证start,end是不是在0-100之间
            if (start < 0)
            {
                // start and end are clamped to the 0-100 range before positioning. They are not
                // reordered, so a reversed range stays reversed.
                start = 0;
            }
            if (end > 100)
            {
                end = 100;
            }
            if (end < 0)
            {
                end = 0;
            }
            if (start > 100)
            {
                start = 100;
            }
            float[] retLine1;
            float[] retLine2;
            // Convert.ToInt32 throws if the config value is not numeric. A value of 0 allows the
            // interpolation method below.
            int oldMethod = Convert.ToInt32(shareConfigInfo.CalExtFrictionOldMethod());
            // Exactly two inflection values per line allow positioning by interpolation.
            // Otherwise, or when the old-method flag is not 0, the threshold method places the
            // lines using fThreshold1.
            if (rawLine1.ToArray().Length == 2 && rawLine2.ToArray().Length == 2 && oldMethod == 0)//插值计算
            {
                fThreshold1 = ToolUtility.FloatCultureParse(shareConfigInfo.getExtFrictionThreshold());
                SignatureTestResultCalculatorUtil.ExtSigPositionByInterpolationCalculate(start, end, line1, line2, rawLine1, rawLine2, out retLine1, out retLine2, LinePresUnitType, bNoSpringRange);
            }
            else
            {
                SignatureTestResultCalculatorUtil.ExtSigPositionBeyondThreashold(line1, line2, start, end, fThreshold1, out retLine1, out retLine2);
            }
            List<float> extFriLine1 = new List<float>();
            List<float> extFriLine2 = new List<float>();
            bool bFind = false;
            float t_fVal = 0;

            float currentLinestart = Math.Min(retLine1[1], retLine1[retLine1.Length - 1]);
            float currentLineEnd = Math.Max(retLine1[1], retLine1[retLine1.Length - 1]);
            float anotherLinestart = Math.Min(retLine2[1], retLine2[retLine2.Length - 1]);
            float anotherLineEnd = Math.Max(retLine2[1], retLine2[retLine2.Length - 1]);
            float fstart = Math.Max(currentLinestart, anotherLinestart);
            float fend = Math.Min(currentLineEnd, anotherLineEnd);
            // The branch depends on which returned line has at least as many floats. The two
            // branches mirror each other in which line is sampled at whose y values.
            if (retLine1.Length >= retLine2.Length)
            {
                int nIndex = 0;
                // Boundary pairs at fstart and fend are added first when the line does not already
                // begin or end there. The partner x is read from the raw line at a y exactly equal
                // to the boundary, so without an exact float match no boundary pair is added. A
                // pair is kept only when its friction lies in the band, e.g. |42 - 41.6| * 100 /
                // (2 * 5) = 4 passes a 3-to-5 band.
                if (retLine2[retLine2.Length - 1] > retLine2[1])
                {
                    if (retLine2[1] != fstart)
                    {
                        t_fVal = InterpolationPoint(retLine2, fstart, ref nIndex, out bFind);
                        if (bFind)
                        {
                            bool bExist = false;
                            float fX = t_fVal;
                            // When several raw points share that y, the last one found supplies
                            // fX.
                            for (int idx = 1; idx < line1.Length; idx += 2)
                            {
                                if (line1[idx] == fstart)
                                {
                                    bExist = true;
                                    fX = line1[idx - 1];
                                }
                            }
                            if (bExist)
                            {
                                float extFriction = Math.Abs(t_fVal - fX) * 100 / (2 * sPressure);
                                if ((extFriction >= lowerThresholdExtFrictionRlt) && (extFriction <= upperThresholdExtFrictionRlt))
                                {
                                    extFriLine2.Add(t_fVal);
                                    extFriLine2.Add(fstart);
                                    extFriLine1.Add(fX);
                                    extFriLine1.Add(fstart);
                                }
                            }
                        }
                    }
                    // nIndex keeps its value from the fstart lookup, so the fend search continues
                    // forward along the ascending line.
                    if (retLine2[retLine2.Length - 1] != fend)
                    {
                        t_fVal = InterpolationPoint(retLine2, fend, ref nIndex, out bFind);
                        if (bFind)
                        {
                            bool bExist = false;
                            float fX = t_fVal;
                            for (int idx = 1; idx < line1.Length; idx += 2)
                            {
                                if (line1[idx] == fend)
                                {
                                    bExist = true;
                                    fX = line1[idx - 1];
                                }
                            }
                            if (bExist)
                            {
                                float extFriction = Math.Abs(t_fVal - fX) * 100 / (2 * sPressure);
                                if ((extFriction >= lowerThresholdExtFrictionRlt) && (extFriction <= upperThresholdExtFrictionRlt))
                                {
                                    extFriLine2.Add(t_fVal);
                                    extFriLine2.Add(fend);
                                    extFriLine1.Add(fX);
                                    extFriLine1.Add(fend);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // For a descending retLine2, the boundaries are taken on retLine1 instead,
                    // fend first and then fstart, with the partner x read from raw line2.
                    if (retLine1[1] != fend)
                    {
                        t_fVal = InterpolationPoint(retLine1, fend, ref nIndex, out bFind);
                        if (bFind)
                        {
                            bool bExist = false;
                            float fX = t_fVal;
                            for (int idx = 1; idx < line2.Length; idx += 2)
                            {
                                if (line2[idx] == fend)
                                {
                                    bExist = true;
                                    fX = line2[idx - 1];
                                }
                            }
                            if (bExist)
                            {
                                float extFriction = Math.Abs(t_fVal - fX) * 100 / (2 * sPressure);
                                if ((extFriction >= lowerThresholdExtFrictionRlt) && (extFriction <= upperThresholdExtFrictionRlt))
                                {
                                    extFriLine1.Add(t_fVal);
                                    extFriLine1.Add(fend);
                                    extFriLine2.Add(fX);
                                    extFriLine2.Add(fend);
                                }
                            }
                        }
                    }
                    if (retLine1[retLine1.Length - 1] != fstart)
                    {
                        t_fVal = InterpolationPoint(retLine1, fstart, ref nIndex, out bFind);
                        if (bFind)
                        {
                            bool bExist = false;
                            float fX = t_fVal;
                            for (int idx = 1; idx < line2.Length; idx += 2)
                            {
                                if (line2[idx] == fstart)
                                {
                                    bExist = true;
                                    fX = line2[idx - 1];
                                }
                            }
                            if (bExist)
                            {
                                float extFriction = Math.Abs(t_fVal - fX) * 100 / (2 * sPressure);
                                if ((extFriction >= lowerThresholdExtFrictionRlt) && (extFriction <= upperThresholdExtFrictionRlt))
                                {
                                    extFriLine1.Add(t_fVal);
                                    extFriLine1.Add(fstart);
                                    extFriLine2.Add(fX);
                                    extFriLine2.Add(fstart);
                                }
                            }
                        }
                    }
                }
                // Main pairing: each retLine2 point whose y lies in the overlap gets the retLine1
                // x interpolated at the same y. Both lists grow by one x,y pair together, so
                // extFriLine1 and extFriLine2 keep equal lengths, which the friction loop below
                // relies on.
                nIndex = 0;
                for (int idx = 1; idx < retLine2.Length; idx += 2)
                {
                    if (retLine2[idx] < fstart || retLine2[idx] > fend)
                    {
                        continue;
                    }

                    // nIndex is reset only before this loop, so successive y values should move
                    // along retLine1 in one direction. A y whose segment lies before the current
                    // index is reported as not found unless it falls outside retLine1's y range.
                    t_fVal = InterpolationPoint(retLine1, retLine2[idx], ref nIndex, out bFind);
                    if (bFind)
                    {
                        extFriLine2.Add(retLine2[idx - 1]);
                        extFriLine2.Add(retLine2[idx]);
                        extFriLine1.Add(t_fVal);
                        extFriLine1.Add(retLine2[idx]);
                    }
                }
                // Densifies the low end. Y1 and Y2 are the y values of the first two pairs, AT is
                // 20 percent of their gap, and retLine1 points strictly inside (Y1 + AT, Y2 - AT)
                // are added with the retLine2 x interpolated at their y. For Y1 = 10 and Y2 = 12,
                // AT = 0.4, and points with y between 10.4 and 11.6 are added. Exceptions here are
                // swallowed, keeping whatever was built so far.
                try
                {
                    if (extFriLine1.Count() >= 4)
                    {
                        float Y1, Y2;
                        Y1 = Math.Min(extFriLine1[1], extFriLine1[3]);
                        Y2 = Math.Max(extFriLine1[1], extFriLine1[3]);
                        float AT = (Y2 - Y1) * (0.2f);//前后剔除20%
                        for (int i = 1; i < retLine1.Count() - 1; i += 2)
                        {
                            if (retLine1[i] - AT <= Y1 || retLine1[i] + AT >= Y2)
                                continue;
                            nIndex = 0;
                            t_fVal = InterpolationPoint(retLine2, retLine1[i], ref nIndex, out bFind);
                            if (bFind)
                            {
                                extFriLine2.Add(t_fVal);
                                extFriLine2.Add(retLine1[i]);
                                extFriLine1.Add(retLine1[i - 1]);
                                extFriLine1.Add(retLine1[i]);
                            }
                        }
                        // Both lists receive the same y at every insertion, and OrderBy is stable.
                        // Sorting each list by y therefore keeps the i-th points of the two lists
                        // at the same y.
                        extFriLine1 = SortByPosition(extFriLine1);
                        extFriLine2 = SortByPosition(extFriLine2);
                        // The second pass repeats the densifying around the last two pairs, the
                        // top of the sorted range, walking retLine1 from its end.
                        Y1 = Math.Min(extFriLine1[extFriLine1.Count() - 3], extFriLine1[extFriLine1.Count() - 1]);
                        Y2 = Math.Max(extFriLine1[extFriLine1.Count() - 3], extFriLine1[extFriLine1.Count() - 1]);
                        AT = (Y2 - Y1) * (0.2f);//前后剔除20%
                        for (int i = retLine1.Count() - 1; i > 0; i -= 2)
                        {
                            if (retLine1[i] + AT >= Y2 || retLine1[i] - AT <= Y1)
                                continue;
                            nIndex = 0;
                            t_fVal = InterpolationPoint(retLine2, retLine1[i], ref nIndex, out bFind);
                            if (bFind)
                            {
                                extFriLine2.Add(t_fVal);
                                extFriLine2.Add(retLine1[i]);
                                extFriLine1.Add(retLine1[i - 1]);
                                extFriLine1.Add(retLine1[i]);
                            }

                        }
                        extFriLine1 = SortByPosition(extFriLine1);
                        extFriLine2 = SortByPosition(extFriLine2);
                    }
                }
                catch { }
            }
            else
            {
                // Mirror case where retLine2 is longer. Boundaries are interpolated on retLine1 in
                // both directions with the partner x from raw line2, then retLine1 points in the
                // overlap are paired with the x interpolated on retLine2.
                int nIndex = 0;
                if (retLine1[retLine1.Length - 1] > retLine1[1])
                {
                    if (retLine1[1] != fstart)
                    {
                        t_fVal = InterpolationPoint(retLine1, fstart, ref nIndex, out bFind);
                        if (bFind)
                        {
                            bool bExist = false;
                            float fX = t_fVal;
                            for (int idx = 1; idx < line2.Length; idx += 2)
                            {
                                if (line2[idx] == fstart)
                                {
                                    bExist = true;
                                    fX = line2[idx - 1];
                                }
                            }
                            if (bExist)
                            {
                                float extFriction = Math.Abs(t_fVal - fX) * 100 / (2 * sPressure);
                                if ((extFriction >= lowerThresholdExtFrictionRlt) && (extFriction <= upperThresholdExtFrictionRlt))
                                {
                                    extFriLine1.Add(t_fVal);
                                    extFriLine1.Add(fstart);
                                    extFriLine2.Add(fX);
                                    extFriLine2.Add(fstart);
                                }
                            }
                        }
                    }
                    if (retLine1[retLine1.Length - 1] != fend)
                    {
                        t_fVal = InterpolationPoint(retLine1, fend, ref nIndex, out bFind);
                        if (bFind)
                        {
                            bool bExist = false;
                            float fX = t_fVal;
                            for (int idx = 1; idx < line2.Length; idx += 2)
                            {
                                if (line2[idx] == fend)
                                {
                                    bExist = true;
                                    fX = line2[idx - 1];
                                }
                            }
                            if (bExist)
                            {
                                float extFriction = Math.Abs(t_fVal - fX) * 100 / (2 * sPressure);
                                if ((extFriction >= lowerThresholdExtFrictionRlt) && (extFriction <= upperThresholdExtFrictionRlt))
                                {
                                    extFriLine1.Add(t_fVal);
                                    extFriLine1.Add(fend);
                                    extFriLine2.Add(fX);
                                    extFriLine2.Add(fend);
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (retLine1[1] != fend)
                    {
                        t_fVal = InterpolationPoint(retLine1, fend, ref nIndex, out bFind);
                        if (bFind)
                        {
                            bool bExist = false;
                            float fX = t_fVal;
                            for (int idx = 1; idx < line2.Length; idx += 2)
                            {
                                if (line2[idx] == fend)
                                {
                                    bExist = true;
                                    fX = line2[idx - 1];
                                }
                            }
                            if (bExist)
                            {
                                float extFriction = Math.Abs(t_fVal - fX) * 100 / (2 * sPressure);
                                if ((extFriction >= lowerThresholdExtFrictionRlt) && (extFriction <= upperThresholdExtFrictionRlt))
                                {
                                    extFriLine1.Add(t_fVal);
                                    extFriLine1.Add(fend);
                                    extFriLine2.Add(fX);
                                    extFriLine2.Add(fend);
                                }
                            }
                        }
                    }
                    if (retLine1[retLine1.Length - 1] != fstart)
                    {
                        t_fVal = InterpolationPoint(retLine1, fstart, ref nIndex, out bFind);
                        if (bFind)
                        {
                            bool bExist = false;
                            float fX = t_fVal;
                            for (int idx = 1; idx < line2.Length; idx += 2)
                            {
                                if (line2[idx] == fstart)
                                {
                                    bExist = true;
                                    fX = line2[idx - 1];
                                }
                            }
                            if (bExist)
                            {
                                float extFriction = Math.Abs(t_fVal - fX) * 100 / (2 * sPressure);
                                if ((extFriction >= lowerThresholdExtFrictionRlt) && (extFriction <= upperThresholdExtFrictionRlt))
                                {
                                    extFriLine1.Add(t_fVal);
                                    extFriLine1.Add(fstart);
                                    extFriLine2.Add(fX);
                                    extFriLine2.Add(fstart);
                                }
                            }
                        }
                    }
                }
                nIndex = 0;
                for (int idx = 1; idx < retLine1.Length; idx += 2)
                {
                    if (retLine1[idx] < fstart || retLine1[idx] > fend)
                    {
                        continue;
                    }

                    t_fVal = InterpolationPoint(retLine2, retLine1[idx], ref nIndex, out bFind);
                    if (bFind)
                    {
                        extFriLine1.Add(retLine1[idx - 1]);
                        extFriLine1.Add(retLine1[idx]);
                        extFriLine2.Add(t_fVal);
                        extFriLine2.Add(retLine1[idx]);
                    }
                }
                // Same end densifying as in the first branch, with the roles of the returned lines
                // swapped; Y1 and Y2 still come from extFriLine1.
                try
                {
                    if (extFriLine1.Count() >= 4)
                    {
                        float Y1, Y2;
                        Y1 = Math.Min(extFriLine1[1], extFriLine1[3]);
                        Y2 = Math.Max(extFriLine1[1], extFriLine1[3]);
                        float AT = (Y2 - Y1) * (0.2f);//前后剔除20%
                        for (int i = 1; i < retLine2.Count() - 1; i += 2)
                        {
                            if (retLine2[i] - AT <= Y1 || retLine2[i] + AT >= Y2)
                                continue;
                            nIndex = 0;
                            t_fVal = InterpolationPoint(retLine1, retLine2[i], ref nIndex, out bFind);
                            if (bFind)
                            {
                                extFriLine1.Add(t_fVal);
                                extFriLine1.Add(retLine2[i]);
                                extFriLine2.Add(retLine2[i - 1]);
                                extFriLine2.Add(retLine2[i]);
                            }
                        }
                        extFriLine1 = SortByPosition(extFriLine1);
                        extFriLine2 = SortByPosition(extFriLine2);
                        Y1 = Math.Min(extFriLine1[extFriLine1.Count() - 3], extFriLine1[extFriLine1.Count() - 1]);
                        Y2 = Math.Max(extFriLine1[extFriLine1.Count() - 3], extFriLine1[extFriLine1.Count() - 1]);
                        AT = (Y2 - Y1) * (0.2f);//前后剔除20%
                        for (int i = retLine2.Count() - 1; i > 0; i -= 2)
                        {
                            if (retLine2[i] + AT >= Y2 || retLine2[i] - AT <= Y1)
                                continue;
                            nIndex = 0;
                            t_fVal = InterpolationPoint(retLine1, retLine2[i], ref nIndex, out bFind);
                            if (bFind)
                            {
                                extFriLine1.Add(t_fVal);
                                extFriLine1.Add(retLine2[i]);
                                extFriLine2.Add(retLine2[i - 1]);
                                extFriLine2.Add(retLine2[i]);
                            }
                        }
                        extFriLine1 = SortByPosition(extFriLine1);
                        extFriLine2 = SortByPosition(extFriLine2);
                    }
                }
                catch { }
            }

            // Number of leading points to drop from each list; it is 0 when no stable slope
            // reversal is found.
            int num3 = IsSlopeChangedContinuity(extFriLine1);
            int num4 = IsSlopeChangedContinuity(extFriLine2);

            int nLineMaxNumLimit = 0;
            int iOFFSET = 5;
            // Float index of the first pair used: two floats per point, taken from the smaller of
            // the two skip counts. Skip counts 3 and 4 start at index 6.
            nLineMaxNumLimit = 2 * (Math.Min(num3, num4));
            // Friction values are produced when both lists hold more than two points and sPressure
            // exceeds 0.001; extFrictionCal then alternates friction and y. For x1 = 42, x2 = 38
            // and sPressure = 20, the friction is 4 * 100 / 40 = 10.
            if (extFriLine1.Count > 4 && extFriLine2.Count > 4)
            {
                for (int i = nLineMaxNumLimit; i < extFriLine1.Count; i += 2)
                {
                    if (i + 1 < extFriLine1.Count && sPressure > 0.001f)
                    {
                        extFrictionCal.Add(Math.Abs(extFriLine1[i] - extFriLine2[i]) * 100 / (2 * sPressure));
                        extFrictionCal.Add(extFriLine1[i + 1]);
                    }
                }
            }
            List<float> ChangeCalRest = new List<float>();
            // Outlier trimming runs when the result threshold exceeds 1 in magnitude and both skip
            // counts are below iOFFSET (5).
            if (Math.Abs(fThresholdExtFriRlt) > 1 && num3 < iOFFSET && num4 < iOFFSET)
            {
                // ChangeCalRest collects the friction values without their y partners and is used
                // only for the head and tail averages.
                for (int ls = 0; ls < extFrictionCal.Count(); ls = ls + 2)
                {
                    ChangeCalRest.Add(extFrictionCal[ls]);
                }

                float f_avgFrictionPct = avgF;

                float lowerThresholdExtFriRlt;
                float upperThresholdExtFriRlt;
                int nComputePoint;
                float temp_endAvg;
                float temp_stratAvg;
                temp_stratAvg = f_avgFrictionPct;
                temp_endAvg = f_avgFrictionPct;
                // nComputePoint is 30 percent of the friction count, raised to the smaller of 5
                // and the count: 40 values give 12, 10 give 5, 3 give 3. With no values both
                // averages become NaN, but the trimming loops then have nothing to visit.
                nComputePoint = (int)(ChangeCalRest.Count() * 0.3f);
                if (nComputePoint < 5)
                    nComputePoint = 5 < ChangeCalRest.Count() ? 5 : ChangeCalRest.Count();
                float avgdiff = 0, avgdiffend = 0;
                for (int nIdx = 0; nIdx < nComputePoint; ++nIdx)
                {
                    avgdiff += ChangeCalRest[nIdx];
                }
                temp_stratAvg = avgdiff / nComputePoint;
                for (int nIdx = ChangeCalRest.Count() - 1; nIdx >= (ChangeCalRest.Count() - nComputePoint); --nIdx)
                {
                    avgdiffend += ChangeCalRest[nIdx];
                }
                temp_endAvg = avgdiffend / nComputePoint;
                int outliechich = 0;

                // Head trimming walks from the front. The first friction strictly inside the
                // average band stops the loop. A value outside the band around the head average is
                // removed with its y, up to nComputePoint removals, and the index steps back so
                // the shifted pair is examined next. With average 4, threshold 25 and head average
                // 6, a value of 8 is outside both 3-5 and 4.5-7.5, so it is removed.
                for (int currentLs = 0; currentLs < extFrictionCal.Count(); currentLs = currentLs + 2)
                {
                    upperThresholdExtFriRlt = f_avgFrictionPct + f_avgFrictionPct * fThresholdExtFriRlt / 100;
                    lowerThresholdExtFriRlt = f_avgFrictionPct - f_avgFrictionPct * fThresholdExtFriRlt / 100;
                    if (extFrictionCal[currentLs] < upperThresholdExtFriRlt && extFrictionCal[currentLs] > lowerThresholdExtFriRlt)
                    {
                        break;
                    }
                    upperThresholdExtFriRlt = temp_stratAvg + temp_stratAvg * fThresholdExtFriRlt / 100;
                    lowerThresholdExtFriRlt = temp_stratAvg - temp_stratAvg * fThresholdExtFriRlt / 100;
                    if (extFrictionCal[currentLs] >= upperThresholdExtFriRlt || extFrictionCal[currentLs] <= lowerThresholdExtFriRlt)
                    {
                        if (outliechich < nComputePoint)
                        {
                            extFrictionCal.RemoveAt(currentLs);
                            extFrictionCal.RemoveAt(currentLs);
                            currentLs = currentLs - 2;
                            outliechich++;
                        }
                    }
                }
                outliechich = 0;
                // Tail trimming walks back from the last pair using the tail average. Removing at
                // the end does not shift earlier pairs, so the index simply moves to the previous
                // pair. The loop stops above index 0, so the first pair is not examined here.
                for (int currentLs = extFrictionCal.Count() - (2); currentLs > 0; currentLs = currentLs - 2)
                {
                    upperThresholdExtFriRlt = f_avgFrictionPct + f_avgFrictionPct * fThresholdExtFriRlt / 100;
                    lowerThresholdExtFriRlt = f_avgFrictionPct - f_avgFrictionPct * fThresholdExtFriRlt / 100;
                    if (extFrictionCal[currentLs] < upperThresholdExtFriRlt && extFrictionCal[currentLs] > lowerThresholdExtFriRlt)
                    {
                        break;
                    }
                    upperThresholdExtFriRlt = temp_endAvg + temp_endAvg * fThresholdExtFriRlt / 100;
                    lowerThresholdExtFriRlt = temp_endAvg - temp_endAvg * fThresholdExtFriRlt / 100;
                    if (extFrictionCal[currentLs] >= upperThresholdExtFriRlt || extFrictionCal[currentLs] <= lowerThresholdExtFriRlt)
                    {
                        if (outliechich < nComputePoint)
                        {
                            extFrictionCal.RemoveAt(currentLs);
                            extFrictionCal.RemoveAt(currentLs);
                            outliechich++;
                        }
                    }
                }
            }

            // Friction and y alternate, each formatted with two decimals in the invariant culture
            // and separated by SWSTD_CommaString, so 10 and 25.5 become 10.00 and 25.50. An empty
            // list gives an empty string.
            string strRes = StringConstants.String_Empty;

            for (int i = 0; i < extFrictionCal.Count; i++)
            {
                strRes += string.Format(CultureInfo.InvariantCulture, "{0:F2}", extFrictionCal[i]);
                if (i < extFrictionCal.Count - 1)
                {
                    strRes += StringConstants.SWSTD_CommaString;
                }
            }
            return strRes;
        }

        /// <summary>
        /// Reorders flat x,y pairs by ascending y. Enumerable.OrderBy is stable, so equal-y points
        /// keep their input order, and a trailing unpaired float is dropped. For {5,3, 1,1, 2,2}
        /// the result is {1,1, 2,2, 5,3}.
        /// </summary>
        public static List<float> SortByPosition(List<float> line)
        {
            List<PointF> Points = new List<PointF>();
            List<float> result = new List<float>();
            for (int i = 0; i < line.Count - 1; i = i + 2)
            {
                PointF ps = new PointF(line[i], line[i + 1]);
                Points.Add(ps);
            }
            PointF[] Disordered = Points.ToArray();
            PointF[] ordered = Disordered.OrderBy(t => t.Y).ToArray();
            for (int i = 0; i < ordered.Count(); i++)
            {
                result.Add(ordered[i].X);
                result.Add(ordered[i].Y);
            }

            return result;
        }
        /// <summary>
        /// Returns how many leading points to skip. Slopes are taken between consecutive points in
        /// list order, and the first sign change between slope i and slope i+1 is located. If the
        /// three products after it are positive the result is i + 1, otherwise 0, and with no sign
        /// change it is 0. Fewer than ten slopes give 0, and a result above a third of the slope
        /// count is reset to 0.
        /// </summary>
        public static int IsSlopeChangedContinuity(List<float> line1)
        {
            List<PointF> Points = new List<PointF>();
            List<float> result = new List<float>();
            for (int i = 0; i < line1.Count - 1; i = i + 2)
            {
                PointF ps = new PointF(line1[i], line1[i + 1]);
                Points.Add(ps);
            }
            PointF[] arrOrderedPoint = Points.ToArray();
            for (int i = 0; i < arrOrderedPoint.Count() - 1; i++)
            {
                //计算斜率
                float slope = (arrOrderedPoint[i + 1].Y - arrOrderedPoint[i].Y) / (arrOrderedPoint[i + 1].X - arrOrderedPoint[i].X);
                result.Add(slope);
            }
            // Example: with 15 slopes and the first sign change between slopes 3 and 4, followed
            // by three same-sign products, the result is 4. That is not above 15 * 0.333 = 4.995,
            // so 4 is returned.
            int num = 10;
            if (result.Count() < num)
            {
                return 0;
            }
            num = 0;
            // The bound leaves room for result[i + 4]. Both branches break, so only the first sign
            // change is considered.
            for (int i = 0; i < result.Count() - 4; i++)
            {
                if (result[i] * result[i + 1] < 0)
                {
                    if (result[i + 3] * result[i + 4] > 0 && result[i + 2] * result[i + 3] > 0 && result[i + 1] * result[i + 2] > 0)
                    {
                        num = i + 1;
                        break;
                    }
                    else
                    {
                        num = 0;
                        break;
                    }

                }
            }
            if (num > result.Count() * 0.333f)
            {
                num = 0;
            }
            return num;
        }

        /// <summary>
        /// Collects the inputs for the array overload from a stored extended-signature result:
        /// start and end from the settings node, the pressure used as the divisor, the two lines
        /// flattened to x,y floats, and the actuator flag. It returns an empty string when the
        /// result has no average friction.
        /// </summary>
        public static string InterpolationCalculateExtSigFriction(SignatureResultEntry sCal)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(sCal.SignatureData.Data);
            // node is used without a null check, so Data without the settings node throws
            // NullReferenceException.
            XmlNode node = xmlDoc.SelectSingleNode(StringConstants.SWPTD_SettingsXmlPath);
            float start = 0.0f, end = 100.0f,pressure_value=50;
            ExtSigTestResult result = sCal.Results as ExtSigTestResult;
            // TestStart is preferred over DownStartPressure, and TestEnd over DownStopPressure. If
            // neither name exists, the .Value access throws, and nothing here catches it.
            XmlAttribute xatrStart = node.Attributes[StringConstants.SWPTD_TestStart];
            if (xatrStart == null)
            {
                xatrStart = node.Attributes[StringConstants.SWPTD_DownStartPressure];
            }
            ToolUtility.FloatCultureParse(xatrStart.Value, out start);
            XmlAttribute xatrEnd = node.Attributes[StringConstants.SWPTD_TestEnd];
            if (xatrEnd == null)
            {
                xatrEnd = node.Attributes[StringConstants.SWPTD_DownStopPressure];
            }
            ToolUtility.FloatCultureParse(xatrEnd.Value, out end);
            // A missing pressure attribute throws inside the try, which sets the pressure to 0. A
            // zero value then forces the branch below that takes the pressure from the two result
            // records.
            try
            {
                ToolUtility.FloatCultureParse(node.Attributes[StringConstants.SWPTD_Pressure].Value, out pressure_value);
            }
            catch
            {
                pressure_value = 0;
            }
            // Two result properties are read by reflection as strings and compared with SWPTD_No
            // below.
            string CurrentDeltaPressRecord = ReflectUtil.GetFloatObjectProperty(result, ReportConstants.SigTest_ResultProperties[0]);
            string PreviousDeltaPressRecord = ReflectUtil.GetFloatObjectProperty(result, ReportConstants.SigTest_ResultProperties[1]);
            bool bNoSpringRange = false;
            // && binds tighter than ||, so this branch runs when both records differ from
            // SWPTD_No, or when the XML pressure is below 0.0001 regardless of the records. It
            // clears bNoSpringRange and uses the absolute difference of the records, so 35 and 15
            // give 20. Otherwise the XML pressure is converted from its stored unit to the device
            // unit, and bNoSpringRange is set.
            if (StringConstants.SWPTD_No != CurrentDeltaPressRecord && StringConstants.SWPTD_No != PreviousDeltaPressRecord ||
                pressure_value< 0.0001)
            {
                bNoSpringRange = false;
                pressure_value = Math.Abs(ToolUtility.FloatCultureParse(CurrentDeltaPressRecord) - ToolUtility.FloatCultureParse(PreviousDeltaPressRecord));
            }
            else
            {
                bNoSpringRange = true;
                XmlAttribute atrbString = node.Attributes[StringConstants.SWPTD_PressureUnitEnum];
                if (atrbString == null)
                {
                    atrbString = node.Attributes[StringConstants.SWPTD_TestPressureUnit];
                }
                if (atrbString != null)
                {
                    // Without a unit attribute under either name, the XML pressure is used
                    // unconverted.
                    PressureSwitch.PressureDataSwitch(PressureSwitch.PressureUnitStrToEnum(atrbString.Value), pressure_value, ViewDiagResult.DTMSettingPressureUnitType, out pressure_value);
                }
            }
            List<float> flPoints1 = new List<float>();
            List<float> flPoints2 = new List<float>();

            // Lines[0] and Lines[1] are flattened into x,y float arrays in point order; both lines
            // must exist.
            foreach (PointF pt in sCal.Lines[0])
            {
                flPoints1.Add(pt.X);
                flPoints1.Add(pt.Y);
            }

            foreach (PointF pt in sCal.Lines[1])
            {
                flPoints2.Add(pt.X);
                flPoints2.Add(pt.Y);
            }
            //判断是高压单作执行器还是低压
            bool single = true;//低压
            
            // single stays true unless the actuator-type attribute equals SWPTD_GasToFuelFalse. It
            // is passed on to LinearCalResult as isSingle.
            XmlAttribute temperature = node.Attributes[StringConstants.SWPTD_ActuatorType];
            if (temperature != null && temperature.Value == StringConstants.SWPTD_GasToFuelFalse)
            {
                single = false;
            }
            // The check for a missing average comes after all the parsing, so malformed settings
            // still throw before an empty string can be returned.
            if (!result.AverageFriction.HasValue)
            {
                return string.Empty;
            }
            return InterpolationCalculateExtSigFriction(flPoints1.ToArray(), flPoints2.ToArray(), start, end, pressure_value, (float)result.AverageFriction.Value,ViewDiagResult.DTMSettingPressureUnitType, single, bNoSpringRange);
        }

        /// <summary>
        /// 扩展签名测试工程师曲线点提取
        /// </summary>
        /// <param name="sCal">签名测试数据</param>
        /// <returns>各曲线点字符串列表</returns>
        public static List<string> ExtractExtSigEngineerPoints(SignatureResultEntry sCal)
        {
            // For each hysteresis-loop node, produces chart strings: cumulative flow against the
            // first value of each point, cumulative flow against a computed main value, and, when
            // points carry more than two values, a third string of the offset part. Nothing is
            // produced when the device-type node is absent.
            List<string> collection = new List<string>();
            string str = string.Empty;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(sCal.SignatureData.Data);
            XmlNodeList nodes = doc.SelectNodes(StringConstants.SWSTD_HysteresisLoopXmlPath);
            XmlElement offsetAndSpfmap = (XmlElement)doc.SelectSingleNode(StringConstants.SWPTD_PressureNodeXmlPath);
            // baseLegth is the number of values per point: the attribute count of the pressure
            // node when it has more than one attribute, otherwise 2. It must match the layout of
            // the loop value lists, or indexing runs past the array.
            int baseLegth = 2;
            bool bOffsetMapNoNull = false;
            if (offsetAndSpfmap != null && offsetAndSpfmap.Attributes.Count > 1 )
            {
                bOffsetMapNoNull = true;
                baseLegth = offsetAndSpfmap.Attributes.Count;
            }
            //计算压力
            XmlNode devicetypeNode = doc.SelectSingleNode(StringConstants.DeviceTypeNode);

            new JLogger.JLogger();

            if (devicetypeNode != null)
            {
                XmlNode sgNodes = doc.SelectSingleNode(StringConstants.SpfGain);
                XmlNode sgToPressure = doc.SelectSingleNode(StringConstants.SpfGainToPressure);
                XmlNode plNodes = doc.SelectSingleNode(StringConstants.PgtQmin);
                XmlNode plToPressure = doc.SelectSingleNode(StringConstants.PgtQminToPressure);
          
                // coefficient is 0.005, or 0.004 when the DeviceTypeID matches one of four listed
                // device types. testMeta must exist here, or the Attributes access throws.
                float coefficient = 0.005f;
                XmlAttribute deive = doc.SelectSingleNode(StringConstants.TestMetaXmlPath).Attributes[StringConstants.SWPTD_DeviceTypeID];
                if (deive != null)
                {
                    if (deive.Value == StringConstants.String_FuelDeviceType || deive.Value == StringConstants.String_Eh423 || deive.Value == StringConstants.String_EhBooster413 || deive.Value == StringConstants.String_EhBooster423)
                    {
                        coefficient = 0.004f;
                    }
                }
                // The scaled branch needs all four gain and flow-limit nodes. Without any one of
                // them, the second branch uses a fixed step and an spArg of 1.
                if (sgNodes != null && sgToPressure != null && plNodes != null && plToPressure != null)
                {
                    string spfGain = StringConstants.SWPTD_String_StrEmpty;
                    string spfGainUnit = StringConstants.SWPTD_GasToFuelFalse;
                    string pgtQmin = StringConstants.SWPTD_String_StrEmpty;
                    string pgtQminUnit = StringConstants.SWPTD_GasToFuelFalse;
                    if (sgNodes != null && plNodes != null)
                    {
                        spfGain = sgNodes.Value;
                        spfGainUnit = sgToPressure.Value;
                        pgtQmin = plNodes.Value;
                        pgtQminUnit = plToPressure.Value;
                    }
                    //压力对应offset的补偿值系数
                    float spArg = 1 * coefficient;
                    // spArg is the coefficient, scaled by 6.895 when the device-type node value
                    // equals Pa and by 0.06895 when it equals PBar (case-insensitive compare). It
                    // becomes 1 when the pressure node has fewer than two attributes.
                    if (string.Compare(devicetypeNode.Value, StringConstants.Pa, true) == 0)
                    {
                        spArg = coefficient * 6.895f;
                    }
                    else if (string.Compare(devicetypeNode.Value, StringConstants.PBar, true) == 0)
                    {
                        spArg = coefficient * 0.06895f;
                    }
                    if (offsetAndSpfmap == null || (offsetAndSpfmap != null && offsetAndSpfmap.Attributes.Count < 2))
                    {
                        spArg = 1;
                    }

                    // The first loop node uses the gain pair, and every later node uses the
                    // flow-limit pair, because isOk is cleared after the first node.
                    bool isOk = true;
                    float dSupplypress = ToolUtility.FloatCultureParse(spfGain);
                    float dSupplyUnit = ToolUtility.FloatCultureParse(spfGainUnit);
                  
                    foreach (XmlNode currentLine in nodes)
                    {
                        if (!isOk)
                        {
                            dSupplypress = ToolUtility.FloatCultureParse(pgtQmin);
                            dSupplyUnit = ToolUtility.FloatCultureParse(pgtQminUnit);
                        }
                        XmlNode yNode = currentLine.SelectSingleNode(StringConstants.SWPTD_MainCValues);
                        // A loop without MainCValues falls back to MainBValues and sets spArg to
                        // 1. spArg is not restored, so later loops keep 1 as well.
                        if (yNode == null)
                        {//扩展
                            spArg = 1;
                            yNode = currentLine.SelectSingleNode(StringConstants.SWPTD_MainBValues);
                        }
                        // A trailing comma is trimmed and empty entries are dropped before the
                        // values are read in fixed-size groups.
                        string[] nodeValues = yNode.InnerText.TrimEnd(',').Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        List<string> strXAxis = new List<string>();
                        List<string> strYAxis = new List<string>();
                        List<string> strYAxisOffset = new List<string>();
                        // The x step per point is 2 to the power of the unit, truncated to int,
                        // times the supply value divided by 1000. For unit 3 and value 250 the
                        // step is 8 * 250 / 1000 = 2, so x runs 2.00, 4.00, 6.00 and so on.
                        float spfArg = (int)Math.Pow(2, dSupplyUnit) * dSupplypress / 1000;
                        float flow = 0;
                        // Integer division drops a trailing partial group, so 11 values with
                        // baseLegth 2 give 5 points.
                        for (int i = 0; i < nodeValues.Length / baseLegth; i++)
                        {
                            flow += spfArg;
                            string strTempX = string.Format(CultureInfo.InvariantCulture, "{0:F2}", flow);

                            float spfArg1 = ToolUtility.FloatCultureParse(nodeValues[i * baseLegth]);
                          
                            if (bOffsetMapNoNull)
                            {
                                // With a multi-attribute pressure node, the first value is cast to
                                // a 16-bit integer and divided by 163.84. The cast truncates
                                // toward zero and expects values in the Int16 range.
                                spfArg1 = (Int16)ToolUtility.FloatCultureParse(nodeValues[i * baseLegth]) / 163.84f;
                            }
                            string strTempY = string.Format(CultureInfo.InvariantCulture, "{0:F2}", spfArg1);
                            strXAxis.Add(strTempX);
                            strXAxis.Add(strTempY);
                            if (baseLegth > 2)
                            {
                                // With three or more values per point, the plotted value is the
                                // sum of the second and third values, each cast to Int16 and
                                // scaled by spArg; the offset string holds the third value alone.
                                // Values 200 and 100 with spArg 0.005 give 1.50 and 0.50.
                                float nextVal = (Int16)ToolUtility.FloatCultureParse(nodeValues[i * baseLegth + 1]) * spArg + (Int16)ToolUtility.FloatCultureParse(nodeValues[i * baseLegth + 2]) * spArg;
                                strTempY = string.Format(CultureInfo.InvariantCulture, "{0:F2}", nextVal);
                                strYAxis.Add(strTempX);
                                strYAxis.Add(strTempY);
                                float nextvalOffset = (Int16)ToolUtility.FloatCultureParse(nodeValues[i * baseLegth + 2]) * spArg;
                                strTempY = string.Format(CultureInfo.InvariantCulture, "{0:F2}", nextvalOffset);
                                strYAxisOffset.Add(strTempX);
                                strYAxisOffset.Add(strTempY);
                            }
                            else
                            {
                                float nextVal = (Int16)ToolUtility.FloatCultureParse(nodeValues[i * baseLegth + 1]) * spArg;
                                // When the pressure node has fewer than two attributes, the second
                                // value is used without the Int16 cast, so fractional values
                                // survive; spArg is 1 in that case.
                                if (offsetAndSpfmap == null || (offsetAndSpfmap != null && offsetAndSpfmap.Attributes.Count < 2))
                                {
                                    //此时获取的为百分比值
                                    nextVal = ToolUtility.FloatCultureParse(nodeValues[i * baseLegth + 1]) * spArg;
                                }
                                strTempY = string.Format(CultureInfo.InvariantCulture, "{0:F2}", nextVal);
                                strYAxis.Add(strTempX);
                                strYAxis.Add(strTempY);
                            }
                        }

                        // Cleared after the first loop node so that the next node switches to the
                        // flow-limit pair.
                        if (isOk)
                        {
                            isOk = false;
                        }
                        // Strings are joined with SWSTD_CommaString and appended in loop order,
                        // two or three per node. Consumers must know baseLegth to split the
                        // collection back per node.
                        str = string.Join(StringConstants.SWSTD_CommaString, strXAxis.ToArray());
                        collection.Add(str);

                        str = string.Join(StringConstants.SWSTD_CommaString, strYAxis.ToArray());
                        collection.Add(str);
                        if (baseLegth > 2)
                        {
                            str = string.Join(StringConstants.SWSTD_CommaString, strYAxisOffset.ToArray());
                            collection.Add(str);
                        }
                    }
                }
                else
                {//无spf pgt qmin 的 情况下

                    // Fallback without the gain and flow-limit nodes: spArg is 1, and the x step
                    // comes from SWPTD_String_StrEmpty parsed as a float and divided by 1000.
                    float spArg = 1;
                    string strSpfOrg = StringConstants.SWPTD_String_StrEmpty;
                    foreach (XmlNode currentLine in nodes)
                    {
                        string[] nodeValues = currentLine.SelectSingleNode(StringConstants.SWPTD_MainBValues).InnerText.TrimEnd(',').Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        List<string> strXAxis = new List<string>();
                        List<string> strYAxis = new List<string>();
                        List<string> strYAxisOffset = new List<string>();

                        float spfArg = ToolUtility.FloatCultureParse(strSpfOrg) / 1000;
                        float flow = spfArg;
                        int i = 0;
                        // Here idx steps over groups directly and x is (i + 1) times the step. A
                        // trailing partial group makes idx + 1 or idx + 2 run past the array and
                        // throw.
                        for (int idx = 0; idx < nodeValues.Length; idx = idx + baseLegth)
                        {
                            flow = (i + 1) * spfArg;
                            string strTempX = string.Format(CultureInfo.InvariantCulture, "{0:F2}", flow);

                            // Unlike the scaled branch, the first string plots the second value of
                            // each group, while the percentage case below reads the first value.
                            float spfArg1 = ToolUtility.FloatCultureParse(nodeValues[idx + 1]) / 1;
                            string strTempY = string.Format(CultureInfo.InvariantCulture, "{0:F2}", spfArg1);
                            strXAxis.Add(strTempX);
                            strXAxis.Add(strTempY);
                            if (baseLegth > 2)
                            {
                                float nextVal = (Int16)ToolUtility.FloatCultureParse(nodeValues[idx + 1]) * spArg + (Int16)ToolUtility.FloatCultureParse(nodeValues[idx + 2]) * spArg;
                                strTempY = string.Format(CultureInfo.InvariantCulture, "{0:F2}", nextVal);
                                strYAxis.Add(strTempX);
                                strYAxis.Add(strTempY);
                                float nextvalOffset = (Int16)ToolUtility.FloatCultureParse(nodeValues[idx + 2]) * spArg;
                                strTempY = string.Format(CultureInfo.InvariantCulture, "{0:F2}", nextvalOffset);
                                strYAxisOffset.Add(strTempX);
                                strYAxisOffset.Add(strTempY);
                            }
                            else
                            {
                                float nextVal = (Int16)ToolUtility.FloatCultureParse(nodeValues[idx + 1]) * spArg;
                                if (offsetAndSpfmap == null || (offsetAndSpfmap != null && offsetAndSpfmap.Attributes.Count < 2))
                                {
                                    //此时获取的为百分比值
                                    nextVal = ToolUtility.FloatCultureParse(nodeValues[idx]) * spArg;
                                }
                                strTempY = string.Format(CultureInfo.InvariantCulture, "{0:F2}", nextVal);
                                strYAxis.Add(strTempX);
                                strYAxis.Add(strTempY);
                            }
                            i++;
                        }

                        str = string.Join(StringConstants.SWSTD_CommaString, strXAxis.ToArray());
                        collection.Add(str);

                        str = string.Join(StringConstants.SWSTD_CommaString, strYAxis.ToArray());
                        collection.Add(str);
                        if (baseLegth > 2)
                        {
                            str = string.Join(StringConstants.SWSTD_CommaString, strYAxisOffset.ToArray());
                            collection.Add(str);
                        }
                    }
                }
            }
            return collection;
        }

        /// <summary>
        /// 线性插值算法离合度计算
        /// <param name="line1"></param>
        /// 升
        /// <param name="line2"></param>
        /// 降
        /// <param name="start"></param>
        /// 线性计算起始
        /// <param name="end"></param>
        /// 线性计算终止
        /// <param name="fThresholdPercentage"></param>
        /// 线性计算门槛值
        /// <param name="supplyPress"></param>
        /// 气源压力
        /// <returns>返回线性插值算法计算结果</returns>
        public static float[] LinearCalResult(float[] line1, float[] line2, float start, float end, float fThresholdPercentage, float supplyPress, bool isSingle)
        {
            // When config smoothing is 1, each line is de-duplicated, smoothed with the configured
            // averaging size and window 6, cropped to start..end and cleaned of noise before
            // ComputeExtSig. Otherwise the arrays are passed straight through. Any exception,
            // including a non-numeric config value, returns null, which the friction caller
            // absorbs when reading index 7.
            try
            {
                DataAnalysisConfig shareConfigInfo = new DataAnalysisConfig();
                float fThreshold = ToolUtility.FloatCultureParse(shareConfigInfo.getThreshold());
                int nSmooth = Convert.ToInt32(shareConfigInfo.getSmooth());
                float[] pPreline1;
                float[] pPreline2;
                float[] pNextline1;
                float[] pNextline2;
                if (1 == nSmooth)
                {
                    int nAveragingSize = Convert.ToInt32(shareConfigInfo.getAveragingSize());
                    float[] l1_f1 = SignatureTestResultCalculatorUtil.FilterDuplicatedPoint(line1);
                    float[] l2_f1 = SignatureTestResultCalculatorUtil.FilterDuplicatedPoint(line2);
                    float[] l1_f2 = SignatureTestResultCalculatorUtil.Smooth(l1_f1, nAveragingSize, 6);
                    float[] l2_f2 = SignatureTestResultCalculatorUtil.Smooth(l2_f1, nAveragingSize, 6);
                    SignatureTestResultCalculatorUtil.CropLoopPoints(l1_f2, l2_f2, start, end, 0, out pPreline1, out pPreline2);
                    SignatureTestResultCalculatorUtil.RemoveNoiseData(pPreline1, pPreline2, start, end, 0, out pNextline1, out pNextline2);
                }
                else
                {
                    // Without smoothing, pNextline1 and pNextline2 are the caller's arrays, so the
                    // rounding below changes the caller's data in place.
                    pNextline1 = line1;
                    pNextline2 = line2;
                }
                //数据保留4位小数
                for (int i = 0; i < pNextline1.Length; i++)
                    pNextline1[i] = ((float)Math.Round((pNextline1[i] * (1)), 4));
                // Values are rounded to four decimals; Math.Round rounds halves to even by
                // default.
                for (int i = 0; i < pNextline2.Length; i++)
                    pNextline2[i] = ((float)Math.Round((pNextline2[i] * (1)), 4));
                return SignatureTestResultCalculatorUtil.ComputeExtSig(pNextline1, pNextline2, start, end, fThreshold, supplyPress, isSingle);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 计算实际斜率来求拐点
        /// </summary>
        /// <param name="line">当前曲线</param>
        /// <returns>拐点数组</returns>
        public static List<float> ExtractInflectionPoint(float[] line, float start, float end, EPressureUnitType LinePresUnitType, bool bNoSpringRange)
        {
            // Clamps start and end to 0-100, smooths the de-duplicated line with the configured
            // averaging and window sizes, keeps the rising envelope via OptimizedCurveByPosition,
            // and returns the inflection y values that GetInflectionPointArray finds between start
            // and end. Clamping changes only this method's copies.
            DataAnalysisConfig shareConfigInfo = new DataAnalysisConfig();
            //验证start,end是不是在0-100之间
            if (start < 0)
            {
                start = 0;
            }
            if (end > 100)
            {
                end = 100;
            }
            if (end < 0)
            {
                end = 0;
            }
            if (start > 100)
            {
                start = 100;
            }
            //平滑处理
            int nAveragingSize = Convert.ToInt32(shareConfigInfo.getAveragingSize());
            // Convert.ToInt32 throws on non-numeric config values, and nothing here catches it.
            int nWinSize = Convert.ToInt32(shareConfigInfo.getWindowSize());
            float[] line1 = SignatureTestResultCalculatorUtil.Smooth(SignatureTestResultCalculatorUtil.FilterDuplicatedPoint(line), nAveragingSize, nWinSize);
            List<PointF> Points1 = new List<PointF>();
            for (int i = 0; i < line1.Length - 1; i = i + 2)
            {
                PointF ps = new PointF(line1[i], line1[i + 1]);
                Points1.Add(ps);
            }
            return GetInflectionPointArray(OptimizedCurveByPosition(Points1.ToArray()), start, end, LinePresUnitType, bNoSpringRange);//计算任意一段的两个拐点
        }

        /// <summary>
        /// 后面的值利用Y值最大或者最小重新生成直线，解决折返段的斜率问题。
        /// </summary>
        /// <param name="results">无重复值的加压或减压交叉曲线</param>
        /// <returns>优化后的数组</returns>
        public static List<float> OptimizedCurveByPosition(PointF[] results)
        {
            // Keeps the rising envelope of a curve. A rising curve (first y below last y) is
            // walked forward from its first point; otherwise it is walked backward from its last
            // point. A point is kept only when its y exceeds every y kept before, so the output is
            // x,y pairs in strictly ascending y. For ys 0, 5, 4, 8, 7, 10 the kept ys are 0, 5, 8,
            // 10, and an empty array throws IndexOutOfRangeException.
            List<float> xAxis = new List<float>();
            float standPoint = results[0].Y;
            bool UpMode = false;
            if (results[0].Y < results[results.Count() - 1].Y)
            {
                UpMode = true;
                xAxis.Add(results[0].X);
                xAxis.Add(results[0].Y);
            }
            else
            {
                standPoint = results[results.Count() - 1].Y;
                xAxis.Add(results[results.Count() - 1].X);
                xAxis.Add(results[results.Count() - 1].Y);
            }
            if (UpMode)
            {
                for (int i = 1; i < results.Count(); i++)
                {
                    if (standPoint < results[i].Y)
                    {
                        standPoint = results[i].Y;
                        xAxis.Add(results[i].X);
                        xAxis.Add(results[i].Y);
                    }
                }
            }
            else
            {
                for (int i = results.Count() - 2; i >= 0; i--)
                {
                    if (standPoint < results[i].Y)
                    {
                        standPoint = results[i].Y;
                        xAxis.Add(results[i].X);
                        xAxis.Add(results[i].Y);
                    }
                }
            }
            return xAxis;
        }

        /// <summary>
        /// 获取拐点算法
        /// <param name="line">连续两点(x, y)(x, y)为一个点集合</param>
        /// 需验证输入的start和end，区间可以为反向区间
        /// 从斜率数组中取出前后斜率和的最大值所对应的x，则这个x为拐点横坐标。
        /// <param name="start">插值位置阀值点起始点[0,100]</param>
        /// <param name="end">插值位置阀值点终止点[0,100]</param>
        /// <returns>拐点数组 如：第一个拐点横纵坐标 第二个拐点横纵坐标 </returns>
        public static List<float> GetInflectionPointArray(List<float> OptimizedPoint, float start, float end, EPressureUnitType LinePresUnitType, bool bNoSpringRange)
        {
            // Finds inflection points of the envelope between start and end and returns their y
            // values. Slopes between consecutive points are computed, then the change of slope
            // against x. Sign changes of that second slope mark candidates, and candidates whose
            // slope magnitude exceeds the threshold are kept as (index, y). The candidate count
            // chooses FindOneInflection, FindTwoInflection or FindMoreThanTwoInflection.
            DataAnalysisConfig shareConfigInfo = new DataAnalysisConfig();
            // The threshold is an angle in degrees turned into a tangent, so 45 gives 1; the
            // no-spring-range case reads a separate angle. The tangent is then divided by the
            // PressureSwitch factor from psi to the line's unit.
            double fSlopeThreshold = Convert.ToDouble(shareConfigInfo.GetSlopeThreshold());
            if (bNoSpringRange)
            {
                fSlopeThreshold = Convert.ToDouble(shareConfigInfo.GetDASlopeThreshold());
            }
            float tanthreshold = (float)(Math.Tan(Math.PI * fSlopeThreshold / (180)));

            List<PointF> Points = new List<PointF>();
            List<float> result = new List<float>();

            // start and end may come in either order. Points are kept when their y lies within the
            // inclusive range between them.
            float tempStart = Math.Min(start, end);
            float tempEnd = Math.Max(start, end);
            tanthreshold /= (float)PressureSwitch.GetFactor(EPressureUnitType.psi, LinePresUnitType);

            for (int i = 0; i < OptimizedPoint.Count - 1; i = i + 2)
            {
                if (OptimizedPoint[i + 1] <= tempEnd && OptimizedPoint[i + 1] >= tempStart)//取出多余的点。
                {
                    PointF ps = new PointF(OptimizedPoint[i], OptimizedPoint[i + 1]);
                    Points.Add(ps);
                }
            }
            PointF[] arrOrderedPoint = Points.ToArray();
            List<PointF> listinflectionPoint = new List<PointF>();
            try
            {
                List<PointF> positionVSSlope = new List<PointF>();
                List<PointF> positionVSSlopeStandard = new List<PointF>();
                List<PointF> positionVSSlopeReal = new List<PointF>();
                for (int i = 0; i < arrOrderedPoint.Count() - 1; i++)
                {
                    //计算斜率
                    float slope = (arrOrderedPoint[i + 1].Y - arrOrderedPoint[i].Y) / (arrOrderedPoint[i + 1].X - arrOrderedPoint[i].X);
                    // positionVSSlope pairs the y of point i with the slope to point i+1, while
                    // positionVSSlopeStandard pairs its x with the same slope. Index i in both
                    // refers to the segment starting at point i, which the Find methods rely on.
                    PointF currentInflectionPoint = new PointF(arrOrderedPoint[i].Y, slope);
                    positionVSSlope.Add(currentInflectionPoint);

                    PointF currentPositionVSSlope = new PointF(arrOrderedPoint[i].X, slope);
                    positionVSSlopeStandard.Add(currentPositionVSSlope);
                }
                for (int i = 0; i < positionVSSlopeStandard.Count - 1; i++)
                {
                    // Equal x at consecutive points gives a zero denominator, and float division
                    // then yields infinity or NaN rather than an exception.
                    float slopeOfSlope = (positionVSSlopeStandard[i + 1].Y - positionVSSlopeStandard[i].Y) / (positionVSSlopeStandard[i + 1].X - positionVSSlopeStandard[i].X);
                    //斜率的斜率
                    PointF currentInflectionPoint = new PointF(positionVSSlopeStandard[i].X, slopeOfSlope);
                    positionVSSlopeReal.Add(currentInflectionPoint);
                }
                List<PointF> ylpoints = new List<PointF>();
                for (int i = 0; i < positionVSSlopeReal.Count; i++)
                {
                    if (i + 1 < positionVSSlopeReal.Count)
                    {
                        // A sign change between consecutive second slopes marks a candidate at the
                        // x of the later one. A zero value never counts, since its product is not
                        // negative.
                        if (positionVSSlopeReal[i].Y * positionVSSlopeReal[i + 1].Y < 0)
                        {
                            PointF currentInflectionPoint = new PointF(positionVSSlopeReal[i + 1].X, positionVSSlopeReal[i + 1].Y);
                            ylpoints.Add(currentInflectionPoint);
                        }
                    }
                }

                // Candidates are matched back to segments by exact x equality, and every segment
                // with that x is checked, so repeated x values can yield several entries. The
                // stored point uses X for the segment index and Y for the position, and the Find
                // methods cast X back to int.
                for (int i = 0; i < ylpoints.Count; i++)
                {
                    for (int j = 0; j < positionVSSlopeStandard.Count; j++)
                    {
                        if (positionVSSlopeStandard[j].X == ylpoints[i].X)
                        {
                            //斜率过滤
                            if (Math.Abs(positionVSSlopeStandard[j].Y) > tanthreshold)
                            {
                                PointF currentInflectionPoint = new PointF(j, (positionVSSlope[j].X));
                                listinflectionPoint.Add(currentInflectionPoint);
                            }
                        }
                    }
                }
                string funcname = MethodBase.GetCurrentMethod().Name;
                JLogger.JLogger listTest = new JLogger.JLogger();

                if (listinflectionPoint.Count == 0)
                {
                    result.Add(arrOrderedPoint[0].Y);
                    result.Add(arrOrderedPoint[arrOrderedPoint.Count() - 1].Y);
                }
                if (listinflectionPoint.Count == 1)
                {
                    result = FindOneInflection(listinflectionPoint, positionVSSlope, arrOrderedPoint, tanthreshold);
                }
                else if (listinflectionPoint.Count == 2)
                {//平坦 2个
                    result = FindTwoInflection(listinflectionPoint, positionVSSlope, arrOrderedPoint, tanthreshold);
                }
                else if (listinflectionPoint.Count > 2)
                {
                    result = FindMoreThanTwoInflection(listinflectionPoint, positionVSSlope, arrOrderedPoint, tanthreshold);
                }
                // With no candidates, or when a Find method returns nothing, the first and last y
                // of the filtered points are used. If no points survived the range filter,
                // indexing throws and the catch returns result as it stands.
                if (result.Count == 0)
                {
                    result.Add(arrOrderedPoint[0].Y);
                    result.Add(arrOrderedPoint[arrOrderedPoint.Count() - 1].Y);
                }

                // A single value is expanded into two by CheckOneInflection, which walks the
                // slopes on both sides of that position.
                if (result.Count == 1)
                {
                    result = CheckOneInflection(result, positionVSSlope, arrOrderedPoint, tanthreshold);
                }
                // The result is logged before returning. The catch swallows any exception from the
                // analysis, so a partly built result may be returned.
                listTest.PrintPointf666(funcname, result.ToArray(), " Result");
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// 是否真正的拐点
        /// <param name="ToEnd">判断方向</param>
        /// <param name="currentLinePoint">当前拐点</param>
        /// <param name="listInflectionPoint">拐点数组</param>
        /// <param name="listPositionVSSlope">斜率数组</param>
        /// <param name="fTan">门槛斜率</param>
        /// <returns>是否为拐点</returns>
        public static bool isReallyInflectionPoint(bool ToEnd, PointF currentLinePoint, List<PointF> listInflectionPoint, List<PointF> listPositionVSSlope, float fTan)
        {
            // Decides whether a candidate is genuine by looking at the slopes between it and its
            // neighbouring candidate: the next one when ToEnd, the previous one otherwise. At
            // least 60 percent of the slopes in that inclusive index range must exceed fTan;
            // directly adjacent candidates are rejected, and a candidate without a neighbour is
            // accepted. From index 3 to 7 there are 5 slopes, so 3 steep ones give 0.6 and pass,
            // while 2 give 0.4 and fail.
            int nStart = (int)currentLinePoint.X;
            int nEnd = nStart;
            float fRate = 0.6f;
            int overSlopeThreshold = 0;
            // The candidate is located by exact index match. The previous neighbour is taken only
            // when the candidate's list position is at least 2, so the candidate at position 1 is
            // treated as having none.
            for (int i = 0; i < listInflectionPoint.Count; i++)
            {
                if ((float)nStart == listInflectionPoint[i].X)
                {
                    if (ToEnd && (i + 1 < listInflectionPoint.Count))
                    {
                        nEnd = (int)listInflectionPoint[i + 1].X;
                        break;
                    }
                    else if (!ToEnd && (i - 1 > 0))
                    {
                        nEnd = (int)listInflectionPoint[i - 1].X;
                        break;
                    }
                    break;
                }
            }

            int nTempPrev = nStart;
            int nTempNext = nStart;
            if (ToEnd)
            {
                nTempNext = nEnd;
            }
            else
            {
                nTempPrev = nEnd;
            }
            if (nTempNext - nTempPrev == 0)
            {
                return true;
            }
            for (int i = nTempPrev; i <= nTempNext; i++)
            {
                if (Math.Abs(listPositionVSSlope[i].Y) > fTan)
                {
                    overSlopeThreshold++;
                }
            }
            double fDivide = (((double)overSlopeThreshold) / (nTempNext - nTempPrev + 1));
            if (fDivide < fRate)
            {
                return false;
            }

            if ((nTempNext - nTempPrev == 1) && (fDivide >= fRate))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 找出为一个拐点的点集拐点
        /// <param name="listInflectionPoint">搜索拐点数组</param>
        /// <param name="listPositionVSSlope">位置和斜率数组</param>
        /// <param name="LinePoint">搜索序列</param>
        /// <param name="fTan">门槛斜率</param>
        /// <returns>查找到的拐点横纵坐标数组</returns>
        public static List<float> FindOneInflection(List<PointF> listInflectionPoint, List<PointF> listPositionVSSlope, PointF[] LinePoint, float fTan)
        {
            // Expands a single candidate into the run of steep slopes around it. The first walk
            // moves to higher indexes while the current slope and one of the next two are steep,
            // recording the y of the point after each segment. The second walk moves to lower
            // indexes by the mirror rule, recording each segment's starting y. The result is
            // [high-side y, low-side y].
            List<float> arrinflectionPoint = new List<float>();
            int position = (int)listInflectionPoint[0].X;
            float YPos = listInflectionPoint[0].Y;

            //寻找下方的拐点
            for (int i = position; i < listPositionVSSlope.Count; i++)
            {
                if (i < listPositionVSSlope.Count - 2)
                {
                    if ((Math.Abs(listPositionVSSlope[i].Y) >= fTan) &&
                        (Math.Abs(listPositionVSSlope[i + 2].Y) >= fTan || Math.Abs(listPositionVSSlope[i + 1].Y) >= fTan))
                    {
                        YPos = LinePoint[i + 1].Y;
                    }
                    else if (Math.Abs(listPositionVSSlope[i].Y) < fTan)
                    {
                        break;
                    }
                    else
                    {
                        YPos = LinePoint[i + 1].Y;
                        break;
                    }
                }
                else
                {
                    if (Math.Abs(listPositionVSSlope[i].Y) < fTan)
                    {
                        break;
                    }
                    YPos = LinePoint[i + 1].Y;
                }
            }
            // The second walk starts from this value, so if it stops at once, both entries are
            // equal.
            arrinflectionPoint.Add(YPos);

            //寻找上方的拐点
            for (int i = position; i >= 0; i--)
            {
                // At index 1, segment 0's start is taken when segment 0 is steep too. Index 0
                // matches neither branch, so the walk ends there without further checks.
                if (i >= 2)
                {
                    if (Math.Abs(listPositionVSSlope[i].Y) >= fTan &&
                        (Math.Abs(listPositionVSSlope[i - 2].Y) >= fTan || Math.Abs(listPositionVSSlope[i - 1].Y) > fTan))
                    {
                        YPos = listPositionVSSlope[i].X;
                    }
                    else if (Math.Abs(listPositionVSSlope[i].Y) < fTan)
                    {
                        break;
                    }
                    else
                    {
                        YPos = listPositionVSSlope[i].X;
                        break;
                    }
                }
                else if (i == 1)
                {
                    if (Math.Abs(listPositionVSSlope[i].Y) >= fTan)
                    {
                        if (Math.Abs(listPositionVSSlope[i - 1].Y) >= fTan)
                        {
                            YPos = listPositionVSSlope[i - 1].X;
                        }
                        else
                        {
                            YPos = listPositionVSSlope[i].X;
                        }
                    }
                }
            }
            arrinflectionPoint.Add(YPos);
            return arrinflectionPoint;
        }

        /// <summary>
        /// 检查一个拐点
        /// 针对两个点集的拐点判断
        /// </summary>
        /// <param name="initList">被检查的根点数组</param>
        /// <param name="listPositionVSSlope">位置和斜率数组</param>
        /// <param name="LinePoint">搜索序列 生序</param>
        /// <param name="fTan">门槛值</param>
        /// <returns></returns>
        public static List<float> CheckOneInflection(List<float> initList, List<PointF> listPositionVSSlope, PointF[] LinePoint, float fTan)
        {
            // Turns a single y into two by walking the slopes around it, as FindOneInflection
            // does. The start y is capped at the largest segment-start y, and the segment whose
            // starting y equals it exactly gives the start index. Without an exact match, the
            // walks start from index 0.
            List<float> arrinflectionPoint = new List<float>();
            float YPos = initList[0];

            if (YPos > System.Linq.Enumerable.Select<PointF, float>(listPositionVSSlope, t => t.X).Max())
            {
                YPos = Enumerable.Select<PointF, float>(listPositionVSSlope, t => t.X).Max();
            }
            int px = 0;
            for (int i = 0; i < listPositionVSSlope.Count; i++)
            {
                if (YPos == listPositionVSSlope[i].X)
                {
                    px = i;
                    break;
                }
            }
            //寻找下方的拐点
            for (int i = px; i < listPositionVSSlope.Count; i++)
            {
                if (i < listPositionVSSlope.Count - 2)
                {
                    if ((Math.Abs(listPositionVSSlope[i].Y) >= fTan) &&
                        ((Math.Abs(listPositionVSSlope[i + 2].Y) >= fTan) || (Math.Abs(listPositionVSSlope[i + 1].Y) >= fTan)))
                    {
                        YPos = LinePoint[i + 1].Y;
                    }
                    else if (Math.Abs(listPositionVSSlope[i].Y) < fTan)
                    {
                        break;
                    }
                    else
                    {
                        YPos = LinePoint[i + 1].Y;
                        break;
                    }
                }
                else
                {
                    if (Math.Abs(listPositionVSSlope[i].Y) < fTan)
                    {
                        break;
                    }
                    YPos = LinePoint[i + 1].Y;
                }
            }
            arrinflectionPoint.Add(YPos);

            //寻找上方的拐点
            for (int i = px; i > 0; i--)
            {
                // This backward walk stops as soon as the current slope is shallow, or when the
                // two before it are both not steep; until then it records segment starts. It stops
                // at index 1 rather than 0.
                if (i >= 2)
                {
                    if (Math.Abs(listPositionVSSlope[i].Y) < fTan)
                    {
                        break;
                    }
                    if (Math.Abs(listPositionVSSlope[i - 2].Y) < fTan && Math.Abs(listPositionVSSlope[i - 1].Y) <= fTan)
                    {
                        break;
                    }
                    YPos = listPositionVSSlope[i].X;
                }
                else if (i == 1)
                {
                    if (Math.Abs(listPositionVSSlope[i].Y) >= fTan)
                    {
                        if (Math.Abs(listPositionVSSlope[i - 1].Y) >= fTan)
                        {
                            YPos = listPositionVSSlope[i - 1].X;
                        }
                        else
                        {
                            YPos = listPositionVSSlope[i].X;
                        }
                    }
                }
            }
            arrinflectionPoint.Add(YPos);
            return arrinflectionPoint;
        }

        /// <summary>
        /// 找出为两个拐点的点集拐点
        /// <param name="listInflectionPoint">搜索拐点数组</param>
        /// <param name="listPositionVSSlope">位置和斜率数组</param>
        /// <param name="LinePoint">搜索序列 生序</param>
        /// <param name="fTan">门槛值</param>
        /// <returns>查找到的拐点横纵坐标数组</returns>
        public static List<float> FindTwoInflection(List<PointF> listInflectionPoint, List<PointF> listPositionVSSlope, PointF[] LinePoint, float fTan)
        {
            // Each candidate is tested with isReallyInflectionPoint toward the end. If any fails,
            // the last failing one is expanded both ways. Otherwise the first candidate is
            // expanded toward lower indexes and the second toward higher ones. The result is
            // [low-side y, high-side y], the reverse of FindOneInflection's order.
            List<float> arrinflectionPoint = new List<float>();
            bool doesThatLucky = false;
            int unluckFound = 0;
            for (int i = 0; i < listInflectionPoint.Count; i++)
            {
                if (!isReallyInflectionPoint(true, listInflectionPoint[i], listInflectionPoint, listPositionVSSlope, fTan))
                {
                    doesThatLucky = true;
                    unluckFound = i;
                }
            }
            // YPos starts at the y of the chosen candidate (the first one when none failed). A
            // walk that stops at once keeps the value left by the previous step.
            float YPos = listInflectionPoint[unluckFound].Y;
            if (doesThatLucky)
            {
                int position = (int)listInflectionPoint[unluckFound].X;
                // 寻找遗漏的那个拐点：向上找
                for (int i = position; i >= 0; i--)
                {
                    // Walk rule toward lower indexes: stop at a shallow segment, or when the two
                    // segments before it are both not steep; otherwise record the segment's
                    // starting y and continue.
                    if (i >= 2)
                    {
                        if (Math.Abs(listPositionVSSlope[i].Y) < fTan)
                        {
                            break;
                        }
                        if (Math.Abs(listPositionVSSlope[i - 2].Y) < fTan && Math.Abs(listPositionVSSlope[i - 1].Y) <= fTan)
                        {
                            break;
                        }
                        YPos = listPositionVSSlope[i].X;
                    }
                    else if (i == 1)
                    {
                        if (Math.Abs(listPositionVSSlope[i].Y) >= fTan)
                        {
                            if (Math.Abs(listPositionVSSlope[i - 1].Y) >= fTan)
                            {
                                YPos = listPositionVSSlope[i - 1].X;
                            }
                            else
                            {
                                YPos = listPositionVSSlope[i].X;
                            }
                        }
                    }
                }
                arrinflectionPoint.Add(YPos);
                //寻找遗漏的点：向下找
                for (int i = position; i < listPositionVSSlope.Count; i++)
                {
                    // Walk rule toward higher indexes: the same test mirrored, recording the y of
                    // the point after each steep segment. The last two segments only need to be
                    // steep themselves.
                    if (i < listPositionVSSlope.Count - 2)
                    {
                        if (Math.Abs(listPositionVSSlope[i].Y) < fTan)
                        {
                            break;
                        }
                        if (Math.Abs(listPositionVSSlope[i + 2].Y) < fTan && Math.Abs(listPositionVSSlope[i + 1].Y) <= fTan)
                        {
                            break;
                        }
                        YPos = LinePoint[i + 1].Y;
                    }
                    else
                    {
                        if (Math.Abs(listPositionVSSlope[i].Y) < fTan)
                        {
                            break;
                        }
                        YPos = LinePoint[i + 1].Y;
                    }
                }
                arrinflectionPoint.Add(YPos);
            }
            else
            {
                //向上开始找
                for (int i = (int)listInflectionPoint[0].X; i >= 0; i--)
                {
                    if (i >= 2)
                    {
                        if (Math.Abs(listPositionVSSlope[i].Y) < fTan)
                        {
                            break;
                        }
                        if (Math.Abs(listPositionVSSlope[i - 2].Y) < fTan && Math.Abs(listPositionVSSlope[i - 1].Y) <= fTan)
                        {
                            break;
                        }
                        YPos = listPositionVSSlope[i].X;
                    }
                    else if (i == 1)
                    {
                        if (Math.Abs(listPositionVSSlope[i].Y) >= fTan)
                        {
                            if (Math.Abs(listPositionVSSlope[i - 1].Y) >= fTan)
                            {
                                YPos = listPositionVSSlope[i - 1].X;
                            }
                            else
                            {
                                YPos = listPositionVSSlope[i].X;
                            }
                        }
                    }
                }
                arrinflectionPoint.Add(YPos);
                //Now to down
                for (int i = (int)listInflectionPoint[1].X; i < listPositionVSSlope.Count; i++)
                {
                    if (i < listPositionVSSlope.Count - 2)
                    {
                        //先判断当前，只要小于则可退出
                        if (Math.Abs(listPositionVSSlope[i].Y) < fTan)
                        {
                            break;
                        }
                        //再判断index+1-2位置的点是否大于斜率门槛
                        if (Math.Abs(listPositionVSSlope[i + 2].Y) < fTan &&
                                Math.Abs(listPositionVSSlope[i + 1].Y) <= fTan)
                        {
                            break;
                        }
                        YPos = LinePoint[i + 1].Y;
                    }
                    else
                    {
                        if (Math.Abs(listPositionVSSlope[i].Y) < fTan)
                        {
                            break;
                        }
                        YPos = LinePoint[i + 1].Y;
                    }
                }
                arrinflectionPoint.Add(YPos);
            }
            return arrinflectionPoint;
        }

        /// <summary>
        /// 超过两个拐点寻找拐点算法
        /// <param name="listInflectionPoint">搜索拐点数组</param>
        /// <param name="listPositionVSSlope">位置和斜率数组</param>
        /// <param name="LinePoint">搜索序列 生序</param>
        /// <param name="fTan">门槛值</param>
        /// <returns>查找到的拐点横纵坐标数组</returns>
        public static List<float> FindMoreThanTwoInflection(List<PointF> listInflectionPoint, List<PointF> listPositionVSSlope, PointF[] LinePoint, float fTan)
        {
            // Picks the low edge from the first genuine candidate (tested toward the end) whose
            // own slope and the slope two segments later are steep, walking to lower indexes. It
            // then picks the high edge from the last genuine candidate (tested toward the start),
            // walking to higher indexes. Either search can find nothing, so the result holds 0, 1
            // or 2 values, which GetInflectionPointArray handles by falling back or by calling
            // CheckOneInflection.
            List<float> arrinflectionPoint = new List<float>();
            List<float> OrderPoints = new List<float>();

            //寻找上拐点
            bool bxxx = false;
            for (int i = 0; i < listInflectionPoint.Count; i++)
            {
                //先判断该拐点是不是真正的拐点
                if (isReallyInflectionPoint(true, listInflectionPoint[i], listInflectionPoint, listPositionVSSlope, fTan))
                {
                    if ((int)listInflectionPoint[i].X + 2 < listPositionVSSlope.Count)
                    {
                        if (Math.Abs(listPositionVSSlope[(int)listInflectionPoint[i].X].Y) > fTan &&
                           Math.Abs(listPositionVSSlope[(int)listInflectionPoint[i].X + 2].Y) > fTan)
                        {
                            float YPos = listInflectionPoint[i].Y;
                            OrderPoints.Add(listPositionVSSlope[(int)listInflectionPoint[i].X].X);
                            // The walk tolerates a single shallow segment when the one before it
                            // is steep: j steps back an extra place and that point's y is
                            // recorded. With slopes steep, shallow, steep at j = 5, 4, 3, the walk
                            // records segment 5's start, jumps past 4, records point 3's y and
                            // goes on from 2.
                            for (int j = (int)listInflectionPoint[i].X; j >= 0; j--)
                            {
                                if (Math.Abs(listPositionVSSlope[j].Y) >= fTan)
                                {
                                    YPos = listPositionVSSlope[j].X;
                                }
                                else
                                {
                                    if (j - 1 >= 0)
                                    {
                                        if (!(Math.Abs(listPositionVSSlope[j - 1].Y) >= fTan))
                                        {
                                            break;
                                        }
                                        j = j - 1;
                                        YPos = LinePoint[j].Y;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                            arrinflectionPoint.Add(YPos);
                            bxxx = true;
                            break;
                        }
                    }
                    if (bxxx)
                    {
                        break;
                    }
                }
            }
            //找下拐点
            bxxx = false;
            // The scan runs down to list position 1, so the first candidate is not tried for the
            // high edge.
            for (int i = (listInflectionPoint.Count - 1); i > 0; i--)
            {
                if (isReallyInflectionPoint(false, listInflectionPoint[i], listInflectionPoint, listPositionVSSlope, fTan))
                {

                    // A candidate at one of the last two segments takes the y of the point after
                    // it directly, with no further walk.
                    if ((int)listInflectionPoint[i].X == listPositionVSSlope.Count - 1 || (int)listInflectionPoint[i].X == listPositionVSSlope.Count - 2)
                    {
                        arrinflectionPoint.Add(LinePoint[(int)listInflectionPoint[i].X + 1].Y);
                        bxxx = true;
                        break;
                    }
                    if ((int)listInflectionPoint[i].X + 2 < listPositionVSSlope.Count)
                    {
                        if (Math.Abs(listPositionVSSlope[(int)listInflectionPoint[i].X].Y) > fTan &&
                           (Math.Abs(listPositionVSSlope[(int)listInflectionPoint[i].X + 2].Y) > fTan ||
                           Math.Abs(listPositionVSSlope[(int)listInflectionPoint[i].X + 1].Y) > fTan))
                        {
                            float YPos = listInflectionPoint[i].Y;
                            OrderPoints.Add(listPositionVSSlope[(int)listInflectionPoint[i].X].X);
                            // Mirror of the low-edge walk: steep segments record the y of their
                            // end point, and one shallow segment is skipped when the next one is
                            // steep.
                            for (int j = (int)listInflectionPoint[i].X; j < listPositionVSSlope.Count; j++)
                            {
                                if (Math.Abs(listPositionVSSlope[j].Y) >= fTan)
                                {
                                    YPos = LinePoint[j + 1].Y;
                                }
                                else
                                {
                                    if (j + 1 < listPositionVSSlope.Count)
                                    {
                                        if (!(Math.Abs(listPositionVSSlope[j + 1].Y) >= fTan))
                                        {
                                            break;
                                        }
                                        j = j + 1;
                                        YPos = LinePoint[j + 1].Y;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }

                            }
                            arrinflectionPoint.Add(YPos);
                            bxxx = true;
                            break;
                        }
                    }
                    if (bxxx)
                    {
                        break;
                    }
                }
            }

            return arrinflectionPoint;
        }
        #endregion
    }
}
