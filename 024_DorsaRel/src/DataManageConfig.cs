/*
 * Loads per-device-type control definitions, a report layout and a fault bit table from embedded
 * XML resources, and uses them to turn raw device values into display and report text. A
 * constructor fixes the device type and, when given device data, reads the diagnostic level,
 * revision, module type, option and config flags and units before calling LoadConfig, because
 * LoadConfig's filtering depends on those values. The tag-keyed and name-keyed dictionaries that
 * LoadConfig fills then serve GetTag, GetLabel, GetValueChoice and the choice methods. Those
 * methods map choice tags to captions, validate, and pass the text through RawDataToReportData for
 * units and formatting. Fault and status strings decode hex bytes bit by bit against the fault
 * table, while the static tables and the language map are shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using DorsaRel.Config;
using DorsaRel.Entiy;
using DorsaRel.Utils;

namespace DorsaRel
{
    public class DataManageConfig
    {
        public static string FileVersion = "1.1.0";
        public static string DtmVersion = "3.30.0.0";
        public static string FdtInfo = "1.2";
        /// <summary>
        /// Translation table shared by all instances; keys compare case-insensitively, and
        /// TranslateString returns its fallback text when a tag is absent.
        /// </summary>
        public static Dictionary<string, string> LanguageMapDic = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Captions keyed as '&lt;setting&gt;_&lt;value&gt;', e.g. 'Ways_2' gives 'Both Ways' and
        /// 'Direction_3' gives 'Down'.
        /// </summary>
        public static Dictionary<string, string> DicConditions = new Dictionary<string, string>()
        {
            {"StepTestType_1", "Single Step:"},
            {"StepTestType_2", "Multiple Steps:"},
            {"StepTestType_3", "Pattern Steps:"},
            {"StepTestType_4", "Custom Steps"},
            {"StepTestType_-1", "Step Test:"},
            {"Ways_1", "One Way"},
            {"Ways_2", "Both Ways"},
            {"AroundType_1", "Around Middle"},
            {"AroundType_2", "Around Current Setpoint"},
            {"Direction_1", "Up and Down"},
            {"Direction_2", "Up"},
            {"Direction_3", "Down"}
        };

        /// <summary>
        /// Maps device type codes to a family name; IsSVI3, IsSVI2AP and the other family checks
        /// index this table directly, so a device type not listed here makes them throw
        /// KeyNotFoundException.
        /// </summary>
        public static Dictionary<string, string> DeviceFamily = new Dictionary<string, string>()
        {
            {"26026", "SVI3"},
            {"26058", "SVI2AP"},
            {"206", "SVI2AP"},
            {"26094", "SVI2AP"},
            {"202", "SVI2AP"}
        };

        /// <summary>
        /// Several spellings of one parameter collapse to one display name, e.g. 'SamplingRate1',
        /// 'samplingRate' and 'NumberOfSamples' all give 'Sample Rate'. Keys compare
        /// case-sensitively, so 'MaxOverShoot' and 'MaxOvershoot' are separate entries.
        /// </summary>
        public static Dictionary<string, string> DicAliasNames = new Dictionary<string, string>()
        {
            {"StdSpeedLevel", "Speed"},
            {"SpeedLevel", "Speed"},
            {"ExtSpeedLevel", "Speed"},
            {"Speed", "Speed"},
            {"Start", "Start"},
            {"StartPosition", "Start"},
            {"StopPosition", "End"},
            {"StartSignal", "Start Signal"},
            {"StopSignal", "End Signal"},
            {"End", "End"},
            {"EndPosition", "End"},
            {"SampleRate", "Sample Rate"},
            {"SamplingRate1", "Sample Rate"},
            {"samplingRate", "Sample Rate"},
            {"NumberOfSamples", "Sample Rate"},
            {"numberOfSample", "Sample Rate"},
            {"StepTime", "Step Time"},
            {"Time", "Step Time"},
            {"StepTime1", "Step Time"},
            {"StepSize", "Step Size"},
            {"StepSize1", "Step Size"},
            {"Direction", "Direction"},
            {"AroundType", "Around Type"},
            {"MaxStep", "Max Step"},
            {"Ways", "Ways"},
            {"StepIncrease", "Step Increase"},
            {"Interval", "Interval"},
            {"AverageError", "Average Error"},
            {"T63", "T63"},
            {"T86", "T86"},
            {"Td", "Td"},
            {"MaxOverShoot", "Max OverShoot"},
            {"StrokeTime", "Stroke Time"},
            {"Velocity", "Velocity"},
            {"MaxOvershoot", "Max OverShoot"}
        };
        /// <summary>
        /// Language names keyed by the numeric strings '0' to '6'.
        /// </summary>
        public static Dictionary<string, string> DicEnumLang = new Dictionary<string, string>()
        {
            {"0","English"},
            {"1","French"},
            {"2","Spanish"},
            {"3","Portuguese"},
            {"4","Japanese"},
            {"5","Italian"},
            {"6","German"}
        };

        /// <summary>
        /// Unit names keyed by unit code strings. A missing code falls back to a default chosen by
        /// the caller, but the empty string is itself a key, so an empty unit code yields 'N/A'
        /// rather than that default; '250' also yields 'N/A'.
        /// </summary>
        public static Dictionary<string, string> DicUnitDict = new Dictionary<string, string>()
        {
            {"32","degC"},
            {"33","degF"},
            {"34","degR"},
            {"35","degK"},
            {"6","psi"},
            {"7","bar"},
            {"12","kPa"},
            {"57","%"},
            {"49","mm"},
            {"48","cm"},
            {"45","m"},
            {"41","liter"},
            {"43","m3"},
            {"47","in"},
            {"44","ft"},
            {"113","CuIn"},
            {"112","CuFt"},
            {"250","N/A"},
            {"","N/A"}          
        };

        /// <summary>
        /// Units that RawDataToReportData appends to the formatted value of these keys, unless the
        /// text already contains the unit, is 'OFF', or the value is empty or 'N/A'.
        /// </summary>
        public static Dictionary<string, string> DicAttachUnit = new Dictionary<string, string> {
            { "Manual Setpoint","%"}, 
            { "Signal","mA"},
		    { "Position Error Band","%"},
            { "Low Signal","mA"},
            { "High Signal","mA"},
            { "Output Current","mA"}, 
            { "P","%"},
            { "D","ms"},
            { "I","1/10s"},
            { "DeadZone","%"},
            { "PIDData P16","%"},
            { "PIDData D16","ms"},
            { "PIDData I16","1/10s"},
            { "PIDData DEADZONE16","%"},
            { "Position Deviation Time","Sec"},
            { "Response Open","Sec"},
            { "Response Closed","Sec"},
            { "Near Position","%"},
            { "Position Error 1 time","Sec"},
            { "FrictionLimitLowLow","%"},
            { "FrictionLimitLow","%"},
            { "FrictionLimitHigh","%"},
            { "FrictionLimitHighHigh","%"},
            { "ErrorLimitHigh","%"},
            { "ErrorLimitHighHigh","%"},
            { "OffsetLimit","%"},
            { "StickSlipAmpLimit","%"},
            { "CycleRateLimit","cycles/hr"},
            { "CycleAmpLimit","%"},
            { "SPCycleRateLimit","cycles/hr"},
            { "SPCycleAmpLimit","%"},
            { "TSOCRateLimit","cycles/hr"},
            { "ObstructionValueLimit","%"},
            { "TotalStrokesLimit","x1000"},
            { "TotalCyclesLimit", "x1000"},
            { "FrictionKPI","%"},
            { "FRICTION_MIN","%"},
            { "FRICTION_MAX","%"},
            { "StickSlipAmplitude","%"},
            { "PosCycleAmplitude","%"},
            { "SPCycleAmplitude","%"},
            { "PosCycleRate","cycles/hr"},
            { "SPCycleRate","cycles/hr"},
            { "TSORate","cycles/hr"},
            { "CalibrationError","%"},
            { "ObstructionValue","%"},
            { "RMSError","%"},
            { "Offset","%"},
            { "Friction","%"}
            
        };
        /// <summary>
        /// Parsed from the 'Config Flags' item; drives Air Action, Bumpless Speed, the position
        /// limits and similar report texts. The constructors without device data leave it null
        /// until SetDataSet runs.
        /// </summary>
        public ConfigFlags GConfigFlags;
        /// <summary>
        /// Fault table keyed by the 1-based bit number from each entry's BitNum; GetFaultMaskStr
        /// and GetStatusStr look up the zero-based bit position plus one.
        /// </summary>
        public Dictionary<int, BitVariable> G_FaultMatrix;
        /// <summary>
        /// Parsed option word; its flags decide whether pressure, switch and retransmit values are
        /// shown or 'N/A', and its system version separates the SVI2AP variants.
        /// </summary>
        public OptionConfig G_OptionConfig;
        /// <summary>
        /// Control definitions keyed by LanguageKey, case-insensitively; used for name-to-tag
        /// lookups and by GetValueChoice.
        /// </summary>
        public Dictionary<string, ControlData> ConfigNameSettingDic = new Dictionary<string, ControlData>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// The same control objects keyed by Tag; used by GetLabel and GetDisplayChoice. On
        /// duplicate keys the first definition loaded wins.
        /// </summary>
        public Dictionary<string, ControlData> ConfigTagSettingDic = new Dictionary<string, ControlData>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// The defaults 3, 2 and 10 are what LoadConfig sees when no device data is given; with
        /// them an SVI3 type counts as revision 2, health level and not DA, so the '_2'
        /// configuration variant is loaded.
        /// </summary>
        public int DiagLevel = 3;
        public int DevRevsion = 2;
        public int PneuModule = 10;
        /// <summary>
        /// Device type code such as '26026'; declared readonly but reassigned by the constructors
        /// before any family check runs.
        /// </summary>
        private readonly string _gDeviceType = "26026";
        /// <summary>
        /// Raw 'Position Error 1 enable' text; exactly '0' makes 'Position Error 1 time' report
        /// 'OFF'.
        /// </summary>
        public string POS_ERR_ENABLE1 = "";
        /// <summary>
        /// Unit name resolved through DicUnitDict, defaulting to '%', and appended to
        /// position-style values.
        /// </summary>
        public string POS_UNITS = "";
        /// <summary>
        /// Unit name resolved through DicUnitDict, defaulting to 'psi'; it also picks the decimal
        /// count for pressure values.
        /// </summary>
        public string PRESSURE_UNIT = "";
        /// <summary>
        /// Report layout definitions keyed by Tag, case-insensitively; GetReportChoice maps choice
        /// tags to captions through it.
        /// </summary>
        public Dictionary<string, ControlData> ReportSettingDic = new Dictionary<string, ControlData>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Variable names to skip, keyed and valued by the same name and compared
        /// case-insensitively; LoadConfig fills it with fixed names, plus two more for SVI3
        /// revision 2 or later.
        /// </summary>
        public Dictionary<string, string> SystemVariableIgnoreList = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public Dictionary<string, string> DeviceVariableIgnoreList = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Unit name resolved through DicUnitDict, defaulting to 'degC', and appended to scaled
        /// temperatures.
        /// </summary>
        public string TEMP_UNIT = "";
        /// <summary>
        /// Loads the '_26026' configuration with the default levels, which LoadConfig turns into
        /// '_26026_2', then builds the fault table and sets the thread culture to en-US with '.' as
        /// decimal separator. Later current-culture formatting on this thread therefore writes a
        /// dot.
        /// </summary>
        public DataManageConfig()
        {
            LoadConfig("_26026");
            G_FaultMatrix = GetFaultMatrix();
            CultureInfo customCulture = new CultureInfo("en-US");
            customCulture.NumberFormat.NumberDecimalSeparator = ".";
            System.Threading.Thread.CurrentThread.CurrentCulture = customCulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = customCulture;
        }

        /// <summary>
        /// The device type and, for SVI3 types only, the diagnostic level, revision and module type
        /// are read before LoadConfig runs at the end. LoadConfig filters controls with IsSVI3V2,
        /// IsSVI3DA and IsSVI3Health, so it needs those values first; non-SVI3 types keep the
        /// defaults.
        /// </summary>
        public DataManageConfig(DTMDeviceData dTMDeviceData)
        {
            G_FaultMatrix = GetFaultMatrix();
            // Taken from the positioner info; it must be a key of DeviceFamily for the IsSVI3 call
            // below to succeed.
            _gDeviceType = dTMDeviceData.DeviceInfo.PositionerInfo.DeviceType;
            if (IsSVI3())
            {
                DiagLevel = Convert.ToInt32(Utility.GetItemFromDevData(dTMDeviceData.DtmDataSet.DeviceDatas, "Diagnostics Level"));
                DevRevsion = Convert.ToInt32(Utility.GetItemFromDevData(dTMDeviceData.DtmDataSet.DeviceDatas, "DevRev"));
                PneuModule = Convert.ToInt32(Utility.GetItemFromDevData(dTMDeviceData.DtmDataSet.DeviceDatas, "Pneu Module Type"));
            }
            GConfigFlags = new ConfigFlags(Utility.GetItemFromDevData(dTMDeviceData.DtmDataSet.DeviceDatas, "Config Flags"));
            // IsSVI3 already reflects the device type assigned above.
            G_OptionConfig = new OptionConfig(Utility.GetItemFromDevData(dTMDeviceData.DtmDataSet.DeviceDatas, "OptionConfig"), IsSVI3(), Utility.GetItemFromDevData(dTMDeviceData.DtmDataSet.DeviceDatas, "Pneu Module Type"));
            string _unit = Utility.GetItemFromDevData(dTMDeviceData.Configuration.Varis, "Pressure Units");
            string position_unit = Utility.GetItemFromDevData(dTMDeviceData.DtmDataSet.DeviceDatas, "Position Units");
            string TEMPUNIT = Utility.GetItemFromDevData(dTMDeviceData.DtmDataSet.DeviceDatas, "Tempr Units");
            // Unknown pressure codes fall back to code '6' ('psi'), positions to '57' ('%') and
            // temperatures to '32' ('degC'); e.g. pressure code '7' gives 'bar' and '99' gives
            // 'psi'.
            PRESSURE_UNIT = !DicUnitDict.ContainsKey( _unit) ? DicUnitDict["6"] : DicUnitDict[_unit];
            POS_UNITS = !DicUnitDict.ContainsKey(position_unit) ? DicUnitDict["57"] : DicUnitDict[position_unit];
            TEMP_UNIT = !DicUnitDict.ContainsKey(TEMPUNIT) ? DicUnitDict["32"] : DicUnitDict[TEMPUNIT];
            POS_ERR_ENABLE1 = Utility.GetItemFromDevData(dTMDeviceData.DtmDataSet.DeviceDatas, "Position Error 1 enable");
            // Runs last, so the revision and diagnostic level read above decide which
            // configuration variant and which controls load.
            LoadConfig("_" + _gDeviceType);
        }

        /// <summary>
        /// Builds the fault table and loads configuration for a type given as text; underscores are
        /// stripped for _gDeviceType so family lookups match codes such as '26026'. DiagLevel,
        /// DevRevsion and PneuModule keep their defaults, and the option and config flags stay
        /// unset.
        /// </summary>
        public DataManageConfig(string deviceType)
        {
            G_FaultMatrix = GetFaultMatrix();
            _gDeviceType = deviceType.Replace("_", "");
            LoadConfig("_" + deviceType);
        }

        /// <summary>
        /// Refreshes flags and units from device data without reloading configuration. isDevice
        /// chooses the source list for 'Config Flags' and 'Position Error 1 enable': uploaded
        /// device data when true, configuration variables when false; option config and unit codes
        /// come from fixed lists either way.
        /// </summary>
        public void SetDataSet(DTMDeviceData dTMDeviceData, bool isDevice)
        {
            List<Variable> list = dTMDeviceData.Configuration.Varis;
            if (isDevice)
            {
                list = dTMDeviceData.DtmDataSet.DeviceDatas;
            }
            GConfigFlags = new ConfigFlags(Utility.GetItemFromDevData(list, "Config Flags"));
            // IsSVI3 uses the device type fixed at construction; DiagLevel and DevRevsion are not
            // re-read here.
            G_OptionConfig = new OptionConfig(Utility.GetItemFromDevData(dTMDeviceData.DtmDataSet.DeviceDatas, "OptionConfig"), IsSVI3(), Utility.GetItemFromDevData(dTMDeviceData.DtmDataSet.DeviceDatas, "Pneu Module Type"));
            string _unit = Utility.GetItemFromDevData(dTMDeviceData.Configuration.Varis, "Pressure Units");
            string position_unit = Utility.GetItemFromDevData(dTMDeviceData.DtmDataSet.DeviceDatas, "Position Units");
            string TEMPUNIT = Utility.GetItemFromDevData(dTMDeviceData.DtmDataSet.DeviceDatas, "Tempr Units");
            POS_ERR_ENABLE1 = Utility.GetItemFromDevData(list, "Position Error 1 enable");
            // If a lookup throws, for example ContainsKey on a null code, that unit and the ones
            // after it keep their previous values.
            try
            {
                PRESSURE_UNIT = !DicUnitDict.ContainsKey(_unit) ? DicUnitDict["6"] : DicUnitDict[_unit];
                POS_UNITS = !DicUnitDict.ContainsKey(position_unit) ? DicUnitDict["57"] : DicUnitDict[position_unit];
                TEMP_UNIT = !DicUnitDict.ContainsKey(TEMPUNIT) ? DicUnitDict["32"] : DicUnitDict[TEMPUNIT];
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// The resource name is the device type with a '_' prefix; SVI3 revision 2 or later that is
        /// not DA gets '_2' appended, e.g. '_26026' becomes '_26026_2' with DevRevsion 2 and
        /// PneuModule 10.
        /// </summary>
        private void LoadConfig(string deviceType)
        {          
            if (IsSVI3V2() && !IsSVI3DA())
            {
                deviceType += "_2";
            }
            ViewSetting viewSettingConfig = GetViewSettingConfig(deviceType);
            foreach (ControlData controlData in viewSettingConfig.controlDatas)
            {
                // Controls marked DiagLevel 2 load only for SVI3 at a diagnostic level above 1,
                // and controls marked version 2 only for SVI3 revision 2 or later; on a non-SVI3
                // type every control carrying either mark is skipped.
                if (!IsSVI3Health() &&  controlData.DiagLevel == 2)
                {
                    continue;
                }
                if (!IsSVI3V2() && controlData.version == 2)
                {
                    continue;
                }
                // The first definition for a tag wins; later duplicates are dropped without error.
                if (!ConfigTagSettingDic.ContainsKey(controlData.Tag))
                {
                    ConfigTagSettingDic.Add(controlData.Tag, controlData);
                }
                // An empty LanguageKey is replaced by the tag on the shared object, so the entry
                // already stored in ConfigTagSettingDic sees the filled key too, and GetLabel
                // returns it.
                if (controlData.LanguageKey == null || controlData.LanguageKey.Equals(""))
                {
                    controlData.LanguageKey = controlData.Tag;
                }
                if (!ConfigNameSettingDic.ContainsKey(controlData.LanguageKey))
                {
                    ConfigNameSettingDic.Add(controlData.LanguageKey, controlData);
                }               
            }
            // Report definitions load the same way for every device type; each tag keeps its first
            // definition.
            ViewSetting ViewSettingReport = GetViewSettingReport();
            foreach (ControlData controlData in ViewSettingReport.controlDatas)
            {
                if (!ReportSettingDic.ContainsKey(controlData.Tag))
                {
                    ReportSettingDic.Add(controlData.Tag, controlData);
                }
            }
            // Add throws on a repeated key, so this block relies on LoadConfig running once per
            // instance, as each constructor does.
            SystemVariableIgnoreList.Add("SIG_PROC_HIST", "SIG_PROC_HIST");
            SystemVariableIgnoreList.Add("UPLOAD_AFTER_CONNECT", "UPLOAD_AFTER_CONNECT");
            SystemVariableIgnoreList.Add("TrendOpen", "TrendOpen");
            SystemVariableIgnoreList.Add("SlaveAddress", "SlaveAddress");
            SystemVariableIgnoreList.Add("TempAddress", "TempAddress");
            SystemVariableIgnoreList.Add("DATAMANAGE_COMMENTS_TEST_TYPE", "DATAMANAGE_COMMENTS_TEST_TYPE");
            SystemVariableIgnoreList.Add("DATAMANAGE_TEST_GUID_STD", "DATAMANAGE_TEST_GUID_STD");
            SystemVariableIgnoreList.Add("DATAMANAGE_TEST_GUID_EXT", "DATAMANAGE_TEST_GUID_EXT");
            SystemVariableIgnoreList.Add("DATAMANAGE_TEST_GUID_RAMP", "DATAMANAGE_TEST_GUID_RAMP");
            SystemVariableIgnoreList.Add("DATAMANAGE_TEST_GUID_STEP", "DATAMANAGE_TEST_GUID_STEP");
            SystemVariableIgnoreList.Add("DATAMANAGE_TEST_COMMENT_STD", "DATAMANAGE_TEST_COMMENT_STD");
            SystemVariableIgnoreList.Add("DATAMANAGE_TEST_COMMENT_EXT", "DATAMANAGE_TEST_COMMENT_EXT");
            SystemVariableIgnoreList.Add("DATAMANAGE_TEST_COMMENT_RAMP", "DATAMANAGE_TEST_COMMENT_RAMP");
            SystemVariableIgnoreList.Add("DATAMANAGE_TEST_COMMENT_STEP", "DATAMANAGE_TEST_COMMENT_STEP");
            SystemVariableIgnoreList.Add("DATAMANAGE_COMMENTS_TIMES", "DATAMANAGE_COMMENTS_TIMES");
            SystemVariableIgnoreList.Add("ISOFFLINEDIAGRUNNING", "ISOFFLINEDIAGRUNNING");
            SystemVariableIgnoreList.Add("Connect", "Connect");
            // Two extra names apply only to SVI3 revision 2 or later.
            if (IsSVI3V2())
            {
                SystemVariableIgnoreList.Add("DATAMANAGE_TEST_GUID_PFC", "DATAMANAGE_TEST_GUID_PFC");
                SystemVariableIgnoreList.Add("DATAMANAGE_TEST_COMMENT_PFC", "DATAMANAGE_TEST_COMMENT_PFC");
            }
        }

        /// <summary>
        /// Lists fault table names for bits that are clear in the hex byte string, each written as
        /// ' Name; '. The bit position is byteIndex * 8 + i, counted from zero, and the table key
        /// is that plus one; e.g. byte 2, bit 3 gives position 19 and key 20. Empty input yields an
        /// empty string.
        /// </summary>
        public string GetFaultMaskStr(string strBtyeValue)
        {
            string str = "";
            if (!strBtyeValue.Equals(""))
            {
                byte[] bytes = Utility.HexStringToByteArray(strBtyeValue);
                int index = 0;
                // Only the first 48 positions are read, or 79 for SVI3; with 79, byte 9 bit 6
                // (position 78) is the last one that can add a name.
                int length = 48;
                if (IsSVI3())
                {
                    length = 79;
                }
                foreach (byte item in bytes)
                {
                    for (UInt16 i = 0; i < 8; i++)
                    {
                        // The byte goes through its decimal text and back to int before the bit
                        // test; the bit order within a byte is that of Utility.GetBitValue.
                        bool result = Utility.GetBitValue(int.Parse(item.ToString()), i);
                        int num2 = (index * 8) + i;
                        if (!result)
                        {
                            if (num2 >= length)
                            {
                                // break leaves only the bit loop; every later byte starts past the
                                // limit, so positions past it never add a name.
                                break;
                            }
                            // Positions without an entry in the fault table add nothing.
                            if (G_FaultMatrix.ContainsKey(num2 + 1))
                            {
                                BitVariable variable = G_FaultMatrix[num2 + 1];
                                str = str + " " + variable.Name + "; ";
                            }
                        }
                    }
                    index++;
                }
            }
            return str;
        }

        /// <summary>
        /// Same walk and limits as GetFaultMaskStr but names bits that are set; e.g. a first byte
        /// whose bit 0 is set adds the name stored under key 1.
        /// </summary>
        public string GetStatusStr(string strBtyeValue)
        {
            string str = "";
            if (!strBtyeValue.Equals(""))
            {
                byte[] bytes = Utility.HexStringToByteArray(strBtyeValue);
                int index = 0;
                int length = 48;
                if (IsSVI3())
                {
                    length = 79;
                }
                foreach (byte item in bytes)
                {
                    for (UInt16 i = 0; i < 8; i++)
                    {
                        bool result = Utility.GetBitValue(int.Parse(item.ToString()), i);
                        int num2 = (index * 8) + i;
                        if (result)
                        { 
                            if (num2 >= length)
                            {
                                break;
                            }
                            if (G_FaultMatrix.ContainsKey(num2 + 1))
                            {
                                BitVariable variable = G_FaultMatrix[num2 + 1];
                                str = str + " " + variable.Name + "; ";
                            }
                        }
                    }
                    index++;
                }
            }
            return str;
        }

        /// <summary>
        /// Returns the embedded resource text named by value. ResourceManager.GetObject returns
        /// null for an unknown name, the ToString call then throws, and the catch falls back to the
        /// '_26026' resource.
        /// </summary>
        public string GetConfigFromResource(string value)
        {
            try
            {
                return Properties.Resources.ResourceManager.GetObject(value).ToString();
            }
            catch (Exception)
            {
                return Properties.Resources._26026;
            }
        }

        public string GetFaultMatrixFromResource()
        {
            return Properties.Resources.FaultMatrix;
        }

        public string GetReportFromResource()
        {
            return Properties.Resources.Report;
        }

        /// <summary>
        /// Deserializes the device configuration XML into a ViewSetting; any exception, or XML that
        /// does not yield a ViewSetting, gives null.
        /// </summary>
        public ViewSetting GetViewSettingConfig(string devicetype)
        {
            ViewSetting viewSetting = new ViewSetting();           
            try
            {
                string configFromResource = GetConfigFromResource(devicetype);
                return XmlUtil.XmlTo(configFromResource, typeof(ViewSetting)) as ViewSetting;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Parses the fault table XML and indexes entries by BitNum converted to int. A BitNum that
        /// cannot convert, a repeated BitNum, or a parse failure makes the whole result null rather
        /// than a partial table.
        /// </summary>
        public Dictionary<int, BitVariable> GetFaultMatrix()
        {
            var dictionary = new Dictionary<int, BitVariable>();
            FaultMatrix faultMatrix = new FaultMatrix();
            try
            {
                string faultMatrixFromResource = GetFaultMatrixFromResource();
                FaultMatrix matrix = XmlUtil.XmlTo(faultMatrixFromResource, typeof(FaultMatrix)) as FaultMatrix;
                foreach (BitVariable bitVariable in matrix.lsBitVariable)
                {
                    dictionary.Add(Convert.ToInt32(bitVariable.BitNum), bitVariable);
                }
                return dictionary;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Deserializes the report layout XML; null on any failure.
        /// </summary>
        public ViewSetting GetViewSettingReport()
        {
            ViewSetting viewSetting = new ViewSetting();            
            try
            {
                string reportFromResource = GetReportFromResource();
                return XmlUtil.XmlTo(reportFromResource, typeof(ViewSetting)) as ViewSetting;
            }
            catch (Exception)
            {
                return null;
            }
        }
        
        /// <summary>
        /// Maps a LanguageKey, case-insensitively, to its control's Tag; an unknown key is returned
        /// unchanged.
        /// </summary>
        public string GetTag(string key)
        {
            string str = key;
            if (ConfigNameSettingDic.ContainsKey(key))
            {
                str = ConfigNameSettingDic[key].Tag;
            }
            return str;
        }

        /// <summary>
        /// Maps a Tag to its LanguageKey, or to Name when the LanguageKey is empty; an unknown tag
        /// is returned unchanged.
        /// </summary>
        public string GetLabel(string key)
        {
            string str = key;
            if (ConfigTagSettingDic.ContainsKey(key))
            {
                if (ConfigTagSettingDic[key].LanguageKey != null && ConfigTagSettingDic[key].LanguageKey != String.Empty)
                {
                    str = ConfigTagSettingDic[key].LanguageKey;
                }
                else
                {
                    str = ConfigTagSettingDic[key].Name;
                }
            }
            return str;
        }

        /// <summary>
        /// True when the key is listed in DeviceConstants.FW_VERSION_LIMIT_KEYS.
        /// </summary>
        private bool IsFWVersionLimitKey(string key)
        {
            return DeviceConstants.FW_VERSION_LIMIT_KEYS.Contains(key);
        }

        /// <summary>
        /// Formats one raw value by key: it parses numbers, picks decimals by unit, substitutes
        /// 'OFF' or 'N/A' when the governing option or flag is off, and maps coded values to words.
        /// The switch builds dataStr, and afterwards a unit from DicAttachUnit may be appended;
        /// unlisted keys are only trimmed.
        /// </summary>
        private string RawDataToReportData(string key, string value)
        {
            // Keys in the firmware-limit list report 'N/A' whenever actuator pressure is disabled
            // for this device, before any key-specific handling.
            if (IsDisableActuatorPressure() && IsFWVersionLimitKey(key))
            {
                return "N/A";
            }

            string dataStr = value;           
            string antiSample = " sec/100%";
            int valueTemp = 0;
            switch (key)
            {
                case "Position":
                    {
                        // Two decimals in invariant culture, e.g. '45.678' gives '45.68 %' when
                        // POS_UNITS is '%'.
                        double floatvalue = Utility.FloatCultureParse(value);
                        dataStr = floatvalue.ToString("0.00", CultureInfo.InvariantCulture) + " " + POS_UNITS;
                    }
                    break;
                case "SRLower":
                case "SRUpper":
                    {
                        // kPa rounds to whole numbers in the current culture, e.g. 101.6 gives
                        // '102 kPa'; psi and other units keep two invariant decimals.
                        double floatvalue = Utility.FloatCultureParse(value);
                        if (PRESSURE_UNIT == "psi")
                        {
                            value = floatvalue.ToString("0.00", CultureInfo.InvariantCulture);
                        }
                        else if (PRESSURE_UNIT == "kPa")
                        {
                            value = floatvalue.ToString("0");
                        }
                        else
                        {
                            value = floatvalue.ToString("0.00", CultureInfo.InvariantCulture);
                        }
                        dataStr = value + " " + PRESSURE_UNIT;

                    }
                    break;
                case "Actuator Pressure 1":
                case "Pressure":
                case "IP Pressure":
                    {
                        // && binds tighter than ||, so values show when a non-SVI3 device has the
                        // pressure sensor option, or when an SVI3 has a diagnostic level above 0;
                        // otherwise 'N/A'. An empty value skips parsing but still gets the unit,
                        // giving ' psi'.
                        if (G_OptionConfig.OPTIONCFG_PRESSURE_SENSOR && !IsSVI3() || IsSVI3OverStandard())
                        {
                            if (value != "")
                            {
                                double floatvalue = Utility.FloatCultureParse(value);
                                // '0.0' and '0' format in the current thread culture, unlike the
                                // invariant two-decimal branch.
                                if (PRESSURE_UNIT == "psi")
                                {
                                    value = floatvalue.ToString("0.0");
                                }
                                else if (PRESSURE_UNIT == "kPa")
                                {
                                    value = floatvalue.ToString("0");
                                }
                                else
                                {
                                    value = floatvalue.ToString("0.00", CultureInfo.InvariantCulture);
                                }
                            }
                            dataStr = value + " " + PRESSURE_UNIT;
                        }
                        else
                        {
                            dataStr = "N/A";
                        }
                        break;
                    }
                case "Actuator Pressure 2":
                case "QV":
                    {
                        // 'N/A' when the single-acting option is set or the SVI3 is at diagnostic
                        // level 0; otherwise formatted like the first pressure.
                        if (G_OptionConfig.OPTIONCFG_SINGLE_ACTING || IsSVI3StandardDiag())
                        {
                            dataStr = "N/A";
                        }
                        else
                        {
                            if (value != "")
                            {
                                double floatvalue = Utility.FloatCultureParse(value);
                                if (PRESSURE_UNIT == "psi")
                                {
                                    value = floatvalue.ToString("0.0");
                                }
                                else if (PRESSURE_UNIT == "kPa")
                                {
                                    value = floatvalue.ToString("0");
                                }
                                else
                                {
                                    value = floatvalue.ToString("0.00", CultureInfo.InvariantCulture);
                                }

                            }
                            dataStr = value + " " + PRESSURE_UNIT;
                        }
                        break;
                    }
                case "Position Error 1 time":
                    {
                        // Only the exact text '0' turns it off; other values pass through, e.g.
                        // '5' later becomes '5 Sec'.
                        if (POS_ERR_ENABLE1.Equals("0"))
                        {
                            dataStr = "OFF";
                        }
                        break;
                    }
                case "Supply Pressure":
                    {
                        // Supply pressure uses 'F2' for psi, 'F1' for kPa and 'F3' otherwise, all
                        // in the current culture; e.g. 87.654 psi gives '87.65 psi'.
                        if (G_OptionConfig.OPTIONCFG_PRESSURE_SUPPLY)
                        {
                            double floatvalue = Utility.FloatCultureParse(value);
                            if (PRESSURE_UNIT == "psi")
                            {
                                value = floatvalue.ToString("F2");
                            }
                            else if (PRESSURE_UNIT == "kPa")
                            {
                                value = floatvalue.ToString("F1");
                            }
                            else
                            {
                                value = floatvalue.ToString("F3");
                            }
                            dataStr = value + " " + PRESSURE_UNIT;
                        }
                        else
                        {
                            dataStr = "N/A";
                        }
                        break;
                    }
                case "Switch1":
                case "Switch2":
                    {
                        if (!G_OptionConfig.OPTIONCFG_SWITCHES_OPTION)
                        {
                            dataStr = "N/A";
                        }
                        break;
                    }
                case "Air Action":
                    {
                        // Taken from the configuration flags; value is ignored.
                        dataStr = GConfigFlags.AIR_TO_OPEN ? "ATO" : "ATC";
                        break;
                    }
                case "Actuator Type":
                    {
                        dataStr = G_OptionConfig.OPTIONCFG_SINGLE_ACTING ? "Single" : "Double";
                        break;
                    }
                case "Button Lock":
                    {
                        // The lock level comes from the flags, e.g. LOCKS converting to 2 gives
                        // 'Level 2'.
                        valueTemp = Convert.ToInt32(GConfigFlags.LOCKS);
                        dataStr = "Level " + valueTemp;
                        break;
                    }
                case "Bumpless Speed":
                    {
                        if (!GConfigFlags.BUMPLESS)
                        {
                            dataStr = "OFF";
                        }
                        break;
                    }
                // Tight shutoff, full-open-above, retransmit range and position limits share one
                // pattern: 'OFF' or 'N/A' when the governing flag is off, else the value to two
                // decimals plus POS_UNITS.
                case "TightShutoff":
                    {
                        if (!GConfigFlags.TIGHT_SHUTOFF)
                        {
                            dataStr = "OFF";
                        }
                        else
                        {
                            double floatvalue = Utility.FloatCultureParse(value);
                            dataStr = floatvalue.ToString("0.00", CultureInfo.InvariantCulture) + " " + POS_UNITS;
                        }
                        break;
                    }
                case "FullOpenAbove":
                    {
                        // Full-open-above applies only to SVI3 revision 2 or later; other devices
                        // report 'OFF' whatever the flags say.
                        if (!IsSVI3V2())
                        {
                            dataStr = "OFF";
                        }
                        else
                        {
                            if (!GConfigFlags.FULL_OPENABOVE)
                            {
                                dataStr = "OFF";
                            }
                            else
                            {
                                double floatvalue = Utility.FloatCultureParse(value);
                                dataStr = floatvalue.ToString("0.00", CultureInfo.InvariantCulture) + " " + POS_UNITS;
                            }
                        }
                        break;
                    }
                case "PV_LRV":
                case "PV_URV":
                    {
                        if (!G_OptionConfig.OPTIONCFG_POSITION_RETRANSMIT)
                        {
                            dataStr = "N/A";
                        }
                        else
                        {
                            double floatvalue = Utility.FloatCultureParse(value);
                            dataStr = floatvalue.ToString("0.00", CultureInfo.InvariantCulture) + " " + POS_UNITS;
                        }
                        break;
                    }
                case "Lower Position Limit":
                    {
                        if (!GConfigFlags.LOWER_LIMIT)
                        {
                            dataStr = "OFF";
                        }
                        else
                        {
                            double floatvalue = Utility.FloatCultureParse(value);
                            dataStr = floatvalue.ToString("0.00", CultureInfo.InvariantCulture) + " " + POS_UNITS;
                        }
                        break;
                    }
                case "Upper Position Limit":
                    {
                        if (!GConfigFlags.UPPER_LIMIT)
                        {
                            dataStr = "OFF";
                        }
                        else
                        {
                            double floatvalue = Utility.FloatCultureParse(value);
                            dataStr = floatvalue.ToString("0.00", CultureInfo.InvariantCulture) + " " + POS_UNITS;
                        }
                        break;
                    }
                case "PreserveLimitInDiag":
                    {
                        dataStr = GConfigFlags.PRESERVE_LIMIT_IN_DIAG ? "ON" : "OFF";
                        break;
                    }
                case "Low Signal":
                case "High Signal":
                    {
                        // Signal limits keep three decimals, e.g. '4' gives '4.000', and
                        // DicAttachUnit then adds ' mA'.
                        double floatvalue = Utility.FloatCultureParse(value);
                        dataStr = floatvalue.ToString("0.000", CultureInfo.InvariantCulture);
                        break;
                    }
                case "DO1 Function":
                case "DO2 Function":
                case "DO1 Normal State":
                case "DO2 Normal State":
                    {
                        if (!G_OptionConfig.OPTIONCFG_SWITCHES_OPTION)
                        {
                            dataStr = "N/A";
                        }
                        break;
                    }
                case "DO1 Value":
                case "DO2 Value":
                    {
                        // With the switch option on, DO values are parsed and written with 'F2' in
                        // the current culture, e.g. '1' gives '1.00'.
                        if (!G_OptionConfig.OPTIONCFG_SWITCHES_OPTION)
                        {
                            dataStr = "N/A";
                        }
                        else if (key == "DO1 Value" || key == "DO2 Value")
                        {
                            dataStr = Utility.FloatCultureParse(value).ToString("F2");
                        }
                        break;
                    }
                case "Stroke Time":
                case "ADV Damping":
                    {
                        // Codes -1001 to -1250 mean Closed with speed -1000 - v, 0 to 250 mean
                        // Both, and -1 to -250 mean Open with speed -v; e.g. -1030 gives 'Closed
                        // 30 sec/100%' and -45 gives 'Open 45 sec/100%'. Values from -251 to -1000
                        // or outside these ranges give 'N/A', and non-numeric text makes
                        // Convert.ToInt32 throw.
                        valueTemp = Convert.ToInt32(value);
                        if (valueTemp <= -1001 && valueTemp >= -1250)
                        {
                            dataStr = "Closed " + (-1000 - valueTemp) + antiSample;
                        }
                        else if (valueTemp >= 0 && valueTemp <= 250)
                        {
                            dataStr = "Both " + (valueTemp) + antiSample;
                        }
                        else if (valueTemp <= -1 && valueTemp >= -250)
                        {
                            dataStr = "Open " + (0 - valueTemp) + antiSample;
                        }
                        else
                        {
                            dataStr = "N/A";
                        }
                        break;
                    }
                case "Stroke Time_R":
                    {
                        // Same ranges without the direction word, e.g. -1030 gives '30 sec/100%'.
                        valueTemp = Convert.ToInt32(value);
                        if (valueTemp <= -1001 && valueTemp >= -1250)
                        {
                            dataStr = (-1000 - valueTemp) + antiSample;
                        }
                        else if (valueTemp >= 0 && valueTemp <= 250)
                        {
                            dataStr = (valueTemp) + antiSample;
                        }
                        else if (valueTemp <= -1 && valueTemp >= -250)
                        {
                            dataStr = (0 - valueTemp) + antiSample;
                        }
                        else
                        {
                            dataStr = "N/A";
                        }
                        break;
                    }
                case "StickSlipFlag":
                    {

                        // Any value other than the exact no-stick-slip code, including unknown
                        // codes, reports 'Yes'.
                        if (value == "CMB_VALVEKPI_NO_STICK_SLIP")
                        {
                            dataStr = "No";
                        }
                        else
                        {
                            dataStr = "Yes";
                        }
                        break;

                    }
                case "ObstructionFlag":
                    {

                        // Unknown codes fall through to 'High'.
                        if (value == "CMB_VALVEKPI_NO_OBSTRUCTION")
                        {
                            dataStr = "No";
                        }
                        else if (value == "CMB_VALVEKPI_OBSTRUCTION_LOW")
                        {
                            dataStr = "Low";
                        }
                        else
                        {
                            dataStr = "High";
                        }
                        break;

                    }
                case "PFC Enable":
                case "NE43 Enable":
                case "Position Sensor Trigger":
                case "Position Deviation Trigger":
                case "Automatic Recovery Option":
                    {
                        // Values already 'Enable' or 'Disable' pass through; otherwise the value
                        // must be an integer, with 1 meaning Enable and anything else Disable.
                        if (value != "Disable" && value != "Enable")
                        {
                            if (Convert.ToInt32(value) == 1)
                            {
                                dataStr = "Enable";
                            }
                            else
                            {
                                dataStr = "Disable";
                            }
                        }
                        break;
                    }
                case "Fail State":
                    {
                        // 1 reports the high fail state and any other integer the low one;
                        // non-numeric text throws.
                        if (Convert.ToInt32(value) == 1)
                        {
                            dataStr = "Fail High(>21mA)";
                        }
                        else
                        {
                            dataStr = "Fail Low(<3.6mA)";
                        }
                        break;
                    }
                case "Pressure Low":
                case "Pressure High":
                    {
                        // Pressure thresholds keep the raw text and only gain the pressure unit.
                        dataStr = value + " " + PRESSURE_UNIT;
                        break;
                    }
                case "DeadZone":
                case "PIDData DEADZONE16":
                    {
                        // The raw dead zone is divided by 163.84 and written with two decimals,
                        // e.g. 1638.4 gives '10.00', after which ' %' is appended from
                        // DicAttachUnit.
                        double dDeadZoneValue = Utility.FloatCultureParse(value);
                        dataStr = string.Format("{0:F2}", (dDeadZoneValue / 163.84));
                        break;
                    }
                case "Scaled Temperature":
                case "Scaled Lowest Temperature":
                case "Scaled Highest Temperature":
                    {
                        // The integer is divided by 100, e.g. 2534 gives '25.34 degC'.
                        dataStr = (Convert.ToInt32(value) / 100.0f).ToString("F2") + " " + TEMP_UNIT;
                        break;
                    }
                case "Total Travel":
                case "Number of Cycles":
                    {
                        // Counters report 'N/A' on SVI2AP Easy (system version 1).
                        if (IsSVI2APEasy())
                        {
                            dataStr = "N/A";
                        }
                        else
                        {
                            dataStr = value.Trim();
                        }
                        break;
                    }
                case "Time Open":
                case "Time Closed":
                case "Time Near":
                    {
                        if (IsSVI2APEasy())
                        {
                            dataStr = "N/A";
                        }
                        else
                        {
                            // Seconds to whole hours by integer division, e.g. 7199 gives '1'.
                            int temp = Convert.ToInt32(value.Trim());
                            temp /= 3600;
                            dataStr = temp.ToString();
                        }
                        break;
                    }
                // Two decimals in the current culture, e.g. '12.5' gives '12.50', and ' %' is
                // appended afterwards.
                case "Manual Setpoint":
                    {
                        dataStr = Utility.FloatCultureParse(value).ToString("F2");
                        break;
                    }
                case "PIDData BOOST_USER":
                case "PIDData OFFSET_USER":
                case "ADV Boost":
                case "ADV Offset":
                    {
                        // The raw integer is divided by 1024 to two decimals, e.g. 2048 gives
                        // '2.00' and 512 gives '0.50'.
                        dataStr = ((double)(Convert.ToInt32((value)) * 1.0f / 1024)).ToString("F2");
                        break;
                    }
                // Passed through untouched, without trimming.
                case "Option Display":
                    break;
                default:
                    {
                        // Null becomes an empty string; other values are trimmed.
                        dataStr = value == null ? "" : value.Trim();
                        break;
                    }
            }
            // Appends the key's unit unless the text is 'OFF', the value (possibly reformatted
            // above) is empty or 'N/A', or the unit text already occurs in dataStr; e.g. 'Manual
            // Setpoint' '12.5' ends as '12.50 %'.
            if (DicAttachUnit.ContainsKey(key) && (!dataStr.Trim().Equals("OFF") && !value.Trim().Equals("N/A") && !value.Trim().Equals("")))
            {
                if (dataStr.IndexOf(DicAttachUnit[key], StringComparison.Ordinal) < 0)
                {
                    dataStr += " " + DicAttachUnit[key];
                }
            }
            return dataStr;
        }

        /// <summary>
        /// For a non-empty value, swaps a choice tag for its caption using the report definitions,
        /// formats the result with RawDataToReportData under the same tag, and translates it
        /// through LanguageMapDic; text without a translation is returned as is. Empty input
        /// returns at once.
        /// </summary>
        public string GetReportChoice(string tag, string value)
        {
            if (value == "")
            {
                return value;
            }

            string temp = value;
            if (ReportSettingDic.ContainsKey(tag))
            {
                ControlData controlData = ReportSettingDic[tag];
                if (controlData.ChoiceCollection != null &&
                    controlData.ChoiceCollection.choices != null &&
                    controlData.ChoiceCollection.choices.Count > 0)
                {
                    // Tags compare case-sensitively; an unmatched value stays raw, so numeric
                    // values reach the formatter unchanged.
                    int index = controlData.ChoiceCollection.choices.FindIndex(choice => choice.Tag == value);
                    if (index != -1)
                    {
                        temp = controlData.ChoiceCollection.choices[index].Caption;
                    }
                }
            }
            temp = RawDataToReportData(tag, temp);
            return TranslateString(temp);
        }
        /// <summary>
        /// Same steps as GetReportChoice but returns the untranslated text.
        /// </summary>
        public string GetReportChoiceWithoutTranslate(string tag, string value)
        {
            if (value == "")
            {
                return value;
            }

            string temp = value;
            if (ReportSettingDic.ContainsKey(tag))
            {
                ControlData controlData = ReportSettingDic[tag];
                if (controlData.ChoiceCollection != null &&
                    controlData.ChoiceCollection.choices != null &&
                    controlData.ChoiceCollection.choices.Count > 0)
                {
                    int index = controlData.ChoiceCollection.choices.FindIndex(choice => choice.Tag == value);
                    if (index != -1)
                    {
                        temp = controlData.ChoiceCollection.choices[index].Caption;
                    }
                }
            }
            temp = RawDataToReportData(tag, temp);
            return temp;
        }
        /// <summary>
        /// Converts a configuration value to display text using the tag-keyed definitions, checking
        /// string length, then the choice list, then the validator. With needVali false no failed
        /// check throws and the value is formatted; with needVali true a failed check throws a
        /// message naming the variable, except that an out-of-range number is still formatted and
        /// returned. Empty values return at once.
        /// </summary>
        public string GetDisplayChoice(string key, string value, bool needVali)
        {
            bool isNotWellDefinedDate = false;
            string temp = key;
            string Value = value;
            if (value == "")
            {
                return value;
            }
            if (ConfigTagSettingDic.ContainsKey(temp))
            {
                Dictionary<string, string> choiceDic;
                ControlData controlData = ConfigTagSettingDic[temp];
                choiceDic = new Dictionary<string, string>();
                // Built once and extended by each check, so a thrown message carries the length,
                // range or format that applies.
                string errorMsg = controlData.Name + " is invalidate in the devdata file.\r\n" + "Please check the devdata file: //DTMDeviceData/Configuration/Dateset/Variable[@name=\"" + key + "\"] = " + Value;
                if (controlData.StringLength != null && controlData.StringLength != "")
                {
                    // Overlong text fails only this check; with needVali false processing
                    // continues to the choice mapping.
                    int len = Convert.ToInt32(controlData.StringLength);
                    if (Value.Length > len)
                    {
                        errorMsg += "\r\nThe maximum string length is " + controlData.StringLength + ".";
                        if (needVali)
                        {
                            throw new Exception(errorMsg);
                        }
                    }
                }
                if (controlData.ChoiceCollection != null &&
                    controlData.ChoiceCollection.choices != null &&
                    controlData.ChoiceCollection.choices.Count > 0)
                {
                    foreach (Choice choice in controlData.ChoiceCollection.choices)
                    {
                        // Choice tags must be unique; Add throws ArgumentException on a repeat,
                        // whatever needVali is.
                        choiceDic.Add(choice.Tag, choice.Caption);
                    }
                    // An exact-case tag match replaces the value with its caption, and that
                    // caption is what the validator then sees.
                    if (choiceDic.ContainsKey(Value))
                    {
                        Value = choiceDic[value];
                    }
                    else
                    {
                        if (needVali)
                        {
                            throw new Exception(errorMsg);
                        }
                    }
                }
                
                if (controlData.Validator != null)
                {
                    var passValiDation = false;
                    try
                    {
                        // The type match is a substring test for 'numericRange_double' but exact
                        // for 'numericRange' and 'Date'; any other type passes.
                        if (controlData.Validator.Type.IndexOf("numericRange_double") >= 0)
                        {
                            errorMsg += "\r\nThe correct range is [" + controlData.Validator.Min + "," + controlData.Validator.Max + "].";
                            // An out-of-range number sets isNotWellDefinedDate instead of failing
                            // outright; e.g. range [0,100] with '150' is returned formatted even
                            // when needVali is true.
                            var result = Utility.FloatCultureParse(Value);
                            if (result >= Utility.FloatCultureParse(controlData.Validator.Min) &&
                                result <= Utility.FloatCultureParse(controlData.Validator.Max))
                            {
                                passValiDation = true;
                            }
                            else
                            {
                                isNotWellDefinedDate = true;
                            }
                        }
                        else if (controlData.Validator.Type == "numericRange" )
                        {
                            errorMsg += "\r\nThe correct range is [" + controlData.Validator.Min + "," + controlData.Validator.Max + "].";
                            // Non-integer text makes Convert.ToInt32 throw into the catch, so
                            // '12.5' against a numericRange validator throws when needVali is
                            // true.
                            int result = Convert.ToInt32(Value);
                            if (result >= Convert.ToInt32(controlData.Validator.Min) &&
                                result <= Convert.ToInt32(controlData.Validator.Max))
                            {
                                passValiDation = true;
                            }
                            else
                            {
                                isNotWellDefinedDate = true;
                            }
                        }
                        else if (controlData.Validator.Type == ("Date"))
                        {
                            errorMsg += "\r\nWrong Date format.The correct Date format is 'dd MM YYYY'";
                            DateTime now;
                            // DateTime.TryParse follows the current culture and does not throw; a
                            // failed parse leaves passValiDation false, which throws only when
                            // needVali is true.
                            if (DateTime.TryParse(Value, out now))
                            {
                                passValiDation = true;
                            }
                        }
                        else
                        {
                            passValiDation = true;
                        }
                    }
                    catch
                    {
                        // Parse errors count as failures; with needVali false the code falls
                        // through and formats the value.
                        if (needVali)
                        {
                            throw new Exception(errorMsg);
                        }
                    }
                    if (!passValiDation)
                    {
                        if (needVali)
                        {
                            if (isNotWellDefinedDate)
                            {
                                Value = RawDataToReportData(key, Value);
                                return Value;
                            }
                            throw new Exception(errorMsg);
                        }
                    }
                }
            }
            Value = RawDataToReportData(key, Value);
            return Value;
        }

        /// <summary>
        /// Reverse of the display mapping: finds the control by LanguageKey and swaps a caption for
        /// its choice tag. Unknown keys or captions return the value unchanged, and a repeated
        /// caption makes Add throw.
        /// </summary>
        public string GetValueChoice(string key, string value)
        {
            string temp = key;
            string Value = value;
            if (ConfigNameSettingDic.ContainsKey(temp))
            {
                Dictionary<string, string> choiceDic;
                ControlData controlData = ConfigNameSettingDic[temp];
                choiceDic = new Dictionary<string, string>();
                if (controlData.ChoiceCollection != null &&
                    controlData.ChoiceCollection.choices != null &&
                    controlData.ChoiceCollection.choices.Count > 0)
                {
                    foreach (Choice choice in controlData.ChoiceCollection.choices)
                    {
                        choiceDic.Add(choice.Caption, choice.Tag);
                    }
                    if (choiceDic.ContainsKey(Value))
                    {
                        Value = choiceDic[value];
                    }
                }
            }
            return Value;
        }

        /// <summary>
        /// Uses the tag itself as the fallback; a call with one string argument binds here rather
        /// than to the overload with the optional parameter, because C# prefers the candidate that
        /// needs no default.
        /// </summary>
        public static string TranslateString(string strTag)
        {
            return TranslateString(strTag, strTag);
        }
        /// <summary>
        /// On a miss TryGetValue sets strValue to null, so the method returns str rather than
        /// strValue; a null tag also returns str.
        /// </summary>
        public static string TranslateString(string strTag, string str = "")
        {
            string strValue = str;
            if ((strTag != null) && LanguageMapDic.TryGetValue(strTag, out strValue))
            {
                return strValue;
            }

            return str;
        }
        /// <summary>
        /// Family checks index DeviceFamily with the current type; SVI3 splits further by
        /// DevRevsion and DiagLevel, SVI2AP by the option system version.
        /// </summary>
        public bool IsSVI3()
        {
            return DeviceFamily[_gDeviceType].Equals("SVI3");
        }
        /// <summary>
        /// IsSVI3V1 means revision exactly 1 and IsSVI3V2 revision 2 or later; LoadConfig uses
        /// IsSVI3V2 to pick the '_2' configuration and the version-2 controls.
        /// </summary>
        public bool IsSVI3V1()
        {
            return IsSVI3() && DevRevsion == 1;
        }
        public bool IsSVI3V2()
        {
            return IsSVI3() && DevRevsion >= 2;
        }
        /// <summary>
        /// True only for type code '202'.
        /// </summary>
        public bool IsHart5()
        {
            return _gDeviceType == "202";
        }
        /// <summary>
        /// Fault masks apply only to the types '26026' and '26094'.
        /// </summary>
        public bool IsSupportFaultMask()
        {
            if (_gDeviceType.Equals("26026") || _gDeviceType.Equals("26094"))
            {
                return true;
            }
            return false;
        }
        public bool IsSVI2AP()
        {
            return DeviceFamily[_gDeviceType].Equals("SVI2AP");
        }

        /// <summary>
        /// IsSVI3StandardDiag is level 0, IsSVI3OverStandard above 0 and IsSVI3Health above 1,
        /// while IsSVI3DA also needs PneuModule equal to 20.
        /// </summary>
        public bool IsSVI3OverStandard()
        {
            return IsSVI3() && DiagLevel > 0;
        }
        public bool IsSVI3DA()
        {
            return IsSVI3OverStandard() && PneuModule == 20;
        }

        public bool IsSVI3StandardDiag()
        {
            return IsSVI3() && DiagLevel == 0;
        }
        public bool IsSVI3Health()
        {
            return IsSVI3() && DiagLevel > 1;
        }

        /// <summary>
        /// These SVI2AP checks read G_OptionConfig, so option config must be set; a version above 2
        /// counts as diagnostics and exactly 1 as Easy.
        /// </summary>
        public bool IsSVI2APDiagnostics()
        {
            return (DeviceFamily[_gDeviceType].Equals("SVI2AP")) && (G_OptionConfig.OPTIONCFG_SYSTEM_VERSION > 2);
        }

        public bool IsSVI2APEasy()
        {
            return (DeviceFamily[_gDeviceType].Equals("SVI2AP")) && (G_OptionConfig.OPTIONCFG_SYSTEM_VERSION == 1);
        }

        /// <summary>
        /// For SVI3, pressure is disabled only at diagnostic level 0; for SVI2AP it is disabled at
        /// system version 1 or 2, e.g. version 3 keeps it enabled.
        /// </summary>
        public bool IsDisableActuatorPressure()
        {
            if (IsSVI3())
            {
                return DiagLevel == 0;
            }
            else
            {
                return !IsSVI2AP() || (G_OptionConfig.OPTIONCFG_SYSTEM_VERSION == 1 || G_OptionConfig.OPTIONCFG_SYSTEM_VERSION == 2);
            }
        }

        /// <summary>
        /// Maps system versions 1 to 6 to names; anything else, including 0, gives 'Unknown
        /// Version'.
        /// </summary>
        public string GetAPVersion()
        {
            string version = "";
            switch (G_OptionConfig.OPTIONCFG_SYSTEM_VERSION)
            {
                case 1:
                    version = "Easy Smart";
                    break;
                case 2:
                    version = "Standard Diagnostics";
                    break;
                case 3:
                    version = "Advanced Diagnostics";
                    break;
                case 4:
                    version = "Diagnostics Plus";
                    break;
                case 5:
                    version = "Process Controller";
                    break;
                case 6:
                    version = "ESD";
                    break;
                default:
                    version = "Unknown Version";
                    break;
            }
            return version;
        }
    }
}
