/*
 * Defines, as public string constants, the exact key texts for device identity, board details,
 * live readings, configuration, limit setpoints, PID and PFC tuning and review data, plus a set
 * made of four of those texts. The blank lines and inline comments split the keys into groups. A
 * constant's name and its text often differ (BOOST holds "Band", IP_OUT holds "Bias"), so any
 * matching works on the text, not the name. No two constants here hold the same text.
 */
using System;
using System.Collections.Generic;

namespace DorsaRel.Config
{
  /// <summary>
  /// ComVisible(false) keeps this class out of what COM clients see, even though DataManageControl
  /// in the same assembly is COM-visible, so only .NET code can read these keys.
  /// </summary>
  [System.Runtime.InteropServices.ComVisible(false)]
  public class DeviceConstants
    {
    /// <summary>
    /// These are const fields, so each value is copied into the calling code when it is compiled.
    /// Changing a text here reaches another assembly only after that assembly is rebuilt.
    /// </summary>
    public const string ISCONNECTED = "IsConnect";
    public const string TAG = "Tag";
    public const string DESCRIPTOR = "Descriptor";
    public const string MESSAGE = "Message";
    public const string DATE = "Date";
    public const string MODEL_CODE = "ModelID";
    public const string MFG_ID = "MfgID";
    public const string DEVICE_TYPE = "DeviceType";
    public const string DEVICE_ID = "DeviceID";
    /// <summary>
    /// Key texts may contain spaces and mixed case. The default string comparison is exact and
    /// case-sensitive, so "Long Tag", "LongTag" and "long tag" are three different keys.
    /// </summary>
    public const string LONG_TAG = "Long Tag";
    public const string SYS_DEVTYPEREV = "Device TypeRev";
    public const string SYS_SN = "Serial Number";
    public const string SYS_FM = "Firmware";
    public const string SYS_DTMVERSION = "DTM Version";
    public const string LOCAL_PATH = "Local Path";
    //pneumatic board info
    public const string SYSTEM_PNEUMATIC_BOARD_SN = "PNEUMATIC board SN";
    /// <summary>
    /// Each of the three board groups uses the same shape: the board name, then " board ", then SN,
    /// FW or HW. The nine texts differ only in those two parts.
    /// </summary>
    public const string SYSTEM_PNEUMATIC_BOARD_FW = "PNEUMATIC board FW";
    public const string SYSTEM_PNEUMATIC_BOARD_HW = "PNEUMATIC board HW";

    public const string SYSTEM_UI_BOARD_SN = "UI board SN";
    public const string SYSTEM_UI_BOARD_FW = "UI board FW";
    public const string SYSTEM_UI_BOARD_HW = "UI board HW";

    public const string SYSTEM_OPTION_BOARD_SN = "OPTION board SN";
    public const string SYSTEM_OPTION_BOARD_FW = "OPTION board FW";
    public const string SYSTEM_OPTION_BOARD_HW = "OPTION board HW";

    public const string HW_REV = "HWRev";
    public const string TX_REV = "TxRev";
    public const string SW_REV = "SWRev";
    public const string POLLING_ADDRESS = "PollingAddress";
    public const string DEVICEMODE = "DeviceMode";
    public const string DEVICESTATUS = "DeviceStatus";
    public const string HART_REV = "HartRev";
    /// <summary>
    /// The text here is "CMD48 Mask", which differs from the constant's name, so a lookup must use
    /// this exact text.
    /// </summary>
    public const string CMD48_STATUS = "CMD48 Mask";
    public const string POSITION = "Position";
    public const string SIGNAL = "Signal";
    public const string MANUALSP = "Manual Setpoint";
    public const string PRESSURE = "Pressure";
    public const string QV = "QV";
    public const string PRESSURE_UNIT = "Pressure Units";
    public const string SUPPLY_PRESSURE = "Supply Pressure";
    public const string SWITCH1 = "Switch1";
    public const string SWITCH2 = "Switch2";
    /// <summary>
    /// These texts put a space before the digit ("Actuator Pressure 1"). RAW_PRESSURE1 further down
    /// has no space ("Raw Pressure1"), and both forms appear in FW_VERSION_LIMIT_KEYS.
    /// </summary>
    public const string ACTUATOR_PRESSURE_1 = "Actuator Pressure 1";
    public const string ACTUATOR_PRESSURE_2 = "Actuator Pressure 2";
    public const string IP_PRESSURE = "IP Pressure";
    public const string CONFIG_FLAGS = "Config Flags";
    public const string OPTION_CONFIG = "OptionConfig";

    public const string AIR_ACTION = "Air Action";
    public const string ACTUATE_TYPE = "Actuator Type";
    public const string POS_ERR_BAND = "Position Error Band";
    public const string POS_ERR_TIME1 = "Position Error 1 time";
    public const string POS_ERR_ENABLE1 = "Position Error 1 enable";
    public const string CHARACT = "Charact";
    public const string CUSTOM_DATA = "Custom Data";
    public const string BUTTON_LOCK = "Button Lock";
    public const string BUMPLESS = "Bumpless";
    public const string BUMPLESS_SPEED = "Bumpless Speed";
    public const string TIGHTSHUTOFF = "TightShutoff";
    public const string FULLOPENABOVE = "FullOpenAbove";
    public const string LOW_SIGNAL = "Low Signal";
    public const string HIGH_SIGNAL = "High Signal";
    /// <summary>
    /// "PV_LRV" and "PV_URV" use underscores and no spaces, unlike the spaced texts around them,
    /// and must be matched exactly as written.
    /// </summary>
    public const string LOW_PV = "PV_LRV";
    public const string HIGH_PV = "PV_URV";
    /// <summary>
    /// "Lower Position Limit" and "Upper Position Limit" are separate keys from LOWER_POS_STOP and
    /// UPPER_POS_STOP ("Lower Position Stop" and "Upper Position Stop") in the review group. They
    /// differ only in the last word.
    /// </summary>
    public const string LOW_LIMIT_STOP = "Lower Position Limit";
    public const string UP_LIMIT_STOP = "Upper Position Limit";
    public const string PRES_LIMIT_INDIAG = "PreserveLimitInDiag";
    public const string NEAR_POS = "Near Position";
    public const string POS_UNITS = "Position Units";

    public const string LANGUAGE = "Language";
    /// <summary>
    /// The DO1 and DO2 keys share one pattern, the output name followed by Value, Function or
    /// Normal State, so the two sets differ only in the digit.
    /// </summary>
    public const string DO1_VAULE = "DO1 Value";
    public const string OPT_DISPLAY = "Option Display";
    public const string DO1_FUCNTION = "DO1 Function";
    public const string DO1_STATE = "DO1 Normal State";
    public const string DO2_VAULE = "DO2 Value";
    public const string DO2_FUCNTION = "DO2 Function";
    public const string DO2_STATE = "DO2 Normal State";

    //Limit Setpoints
    public const string CYCLE_AMP_LIMIT = "CycleAmpLimit";
    public const string CYCLE_RATE_LIMIT = "CycleRateLimit";
    public const string ERROR_LIMIT_HIGH = "ErrorLimitHigh";
    public const string ERROR_LIMIT_HIGH_HIGH = "ErrorLimitHighHigh";
    public const string FRICTION_LIMIT_HIGH = "FrictionLimitHigh";
    public const string FRICTION_LIMIT_HIGH_HIGH = "FrictionLimitHighHigh";
    public const string FRICTION_LIMIT_LOW = "FrictionLimitLow";
    public const string FRICTION_LIMIT_LOW_LOW = "FrictionLimitLowLow";
    public const string OBSTRUCTION_VALUE_LIMIT = "ObstructionValueLimit";
    public const string OFFSET_LIMIT = "OffsetLimit";
    public const string SPCYCLE_AMP_LIMIT = "SPCycleAmpLimit";
    public const string SPCYCLE_RATE_LIMIT = "SPCycleRateLimit";
    public const string STICK_SLIP_AMP_LIMIT = "StickSlipAmpLimit";
    public const string TSOC_RATE_LIMIT = "TSOCRateLimit";
    public const string TOTAL_CYCLES_LIMIT = "TotalCyclesLimit";
    public const string TOTAL_STROKES_LIMIT = "TotalStrokesLimit";

    //PID
    public const string PID_P = "P";
    public const string PID_I = "I";
    public const string PID_D = "D";
    public const string PID_BETA = "Beta";
    public const string PID_PADJ = "Padj";
    public const string POS_COMP = "Position Compensation";
    /// <summary>
    /// BOOST holds "Band" and DAMPING holds "Stroke Time", so code that searches by text will not
    /// find the constant names.
    /// </summary>
    public const string BOOST = "Band";
    public const string DEADZONE = "DeadZone";
    public const string DAMPING = "Stroke Time";
    public const string ADVDAMPING = "ADV Damping";
    public const string STROKE_OPEN = "Stroke Open";
    public const string STROKE_CLOSED = "Stroke Closed";
    //PFC PID
    public const string PID_PFC_P = "PIDData P16";
    public const string PID_PFC_I = "PIDData I16";
    public const string PID_PFC_D = "PIDData D16";
    public const string PID_PFC_BETA = "PIDData BETA16";
    public const string PID_PFC_PADJ = "PIDData PADJ16";
    public const string POS_PFC_COMP = "PIDData POS_COMP16";
    public const string PFC_DEADZONE = "PIDData DEADZONE16";//PFC
    /// <summary>
    /// "Pressure Low" and "Pressure High" are whole keys of their own. They do not share a lookup
    /// with PRESSURE ("Pressure").
    /// </summary>
    public const string PFC_PRESSURE_LOW = "Pressure Low";
    public const string PFC_PRESSURE_HIGH = "Pressure High";
    public const string PFC_DEVIATION_TIME = "Position Deviation Time";
    public const string NE43_ENALBE = "NE43 Enable";
    public const string FAIL_STATE = "Fail State";
    public const string PFC_ENALBE = "PFC Enable";
    public const string PFC_POS_SENSOR_TRIGGER = "Position Sensor Trigger";
    public const string PFC_POS_DEV_TRIGGER = "Position Deviation Trigger";
    public const string PFC_AUTO_RECOVERY = "Automatic Recovery Option";
    //Review Data
    //Summary Review data
    public const string STICK_SLIP_FLAG = "StickSlipFlag";
    public const string STICK_SLIP_AMPLITUDE = "StickSlipAmplitude";
    public const string STICK_SLIP_RATIO = "StickSlipRatio";
    public const string FRICTION_KPIS = "FrictionKPI";
    public const string OBSTRUCTION_FLAG = "ObstructionFlag";
    public const string OBSTRUCTION_VALUE = "ObstructionValue";
    public const string SRLOWER = "SRLower";
    public const string SRUPPER = "SRUpper";
    public const string POS_CYCLE_RATE = "PosCycleRate";
    public const string POS_CYCLE_AMPLITUDE = "PosCycleAmplitude";
    public const string SPCYCLE_RATE = "SPCycleRate";
    public const string SPCYCLE_AMPLITUDE = "SPCycleAmplitude";
    public const string RMS_ERROR = "RMSError";
    public const string OFFSET = "Offset";
    public const string TSO_RATE = "TSORate";
    public const string TSO_COUNT = "TSOCount";
    public const string CALIBRATION_ERROR = "CalibrationError";
    public const string LOWER_POS_STOP = "Lower Position Stop";
    public const string UPPER_POS_STOP = "Upper Position Stop";
    /// <summary>
    /// TEMPRATURE, MIN_TEMPRATURE and MAX_TEMPRATURE hold "Scaled Temperature", "Scaled Lowest
    /// Temperature" and "Scaled Highest Temperature". TEMP_UNIT holds "Tempr Units".
    /// </summary>
    public const string TEMPRATURE = "Scaled Temperature";
    public const string MIN_TEMPRATURE = "Scaled Lowest Temperature";
    public const string MAX_TEMPRATURE = "Scaled Highest Temperature";
    public const string TEMP_UNIT = "Tempr Units";
    public const string RAW_POS = "Raw Position";
    /// <summary>
    /// IP_OUT holds "Bias", and IPCURRENT holds "IPCurrent" with no space.
    /// </summary>
    public const string IP_OUT = "Bias";
    public const string RAW_PRESSURE1 = "Raw Pressure1";
    public const string IPCURRENT = "IPCurrent";
    public const string TRAVEL = "Total Travel";
    public const string CYCLES = "Number of Cycles";
    public const string TIME_OPEN = "Time Open";
    public const string TIME_CLOSED = "Time Closed";
    public const string TIME_NEAR = "Time Near";
    public const string RESPONSE_OPEN = "Response Open";
    /// <summary>
    /// FW_VERSION_LIMIT_KEYS is built from four of these constants when the class is first used.
    /// Being readonly fixes only the reference to the set, so its contents can still be changed at
    /// run time.
    /// </summary>
    public const string RESPONSE_CLOSED = "Response Closed";

    /// <summary>
    /// Solve the issue device update to new firmware version, old saved separate mdtm's limit causes the issue that readconfiguration after that overwrites PV and SP with 0.
    /// </summary>
    public static readonly HashSet<string> FW_VERSION_LIMIT_KEYS = new HashSet<string>() { RAW_PRESSURE1, ACTUATOR_PRESSURE_1, ACTUATOR_PRESSURE_2, IPCURRENT };
  }
}
