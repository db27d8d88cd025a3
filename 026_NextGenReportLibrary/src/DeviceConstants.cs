/*
 * Defines string names for device parameters and readings, grouped by topic, and gathers every one
 * of them into a single list the first time that list is used. Each name is a compile-time
 * constant, so a caller that reads one gets the text built into its own code. The list, by
 * contrast, is filled by a static constructor that runs once, before the first access to the list.
 * Entries go in in the order of the Add calls, which follows the declaration groups but not always
 * the declaration order inside them. A new name has to be declared and also added in the
 * constructor, or the list will not contain it.
 */
using System;
using System.Collections.Generic;

namespace NextGenReportLibrary
{
    /// <summary>
    /// Hides the class from COM clients when the assembly is exposed to COM; .NET callers can still
    /// use it as normal.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]

    public class DeviceConstants
    {
        #region Tag Names
        #region Mandatory
        /// <summary>
        /// The nine mandatory names are the first nine list entries, in this same order, so
        /// "IsConnect" sits at index 0 and "DeviceID" at index 8. The stored text is what counts,
        /// not the identifier: ISCONNECTED holds "IsConnect", not "IsConnected".
        /// </summary>
        public const string ISCONNECTED = "IsConnect";
        public const string TAG = "Tag";
        public const string DESCRIPTOR = "Descriptor";
        public const string MESSAGE = "Message";
        public const string DATE = "Date";
        public const string ASSY_NUMBER = "AssyNumber";
        public const string MFG_ID = "MfgID";
        public const string DEVICE_TYPE = "DeviceType";
        public const string DEVICE_ID = "DeviceID";
        #endregion

        #region Device Info
        /// <summary>
        /// Values here mix spaced, mixed-case text such as "Long Tag" and "Device TypeRev" with
        /// run-together text such as "HWRev". The exact text is the name, so "Long Tag" and
        /// "LongTag" are different strings under an exact comparison.
        /// </summary>
        public const string LONG_TAG = "Long Tag";
        public const string SYS_DEVTYPEREV = "Device TypeRev";
        public const string SYS_SN = "Serial Number";
        /// <summary>
        /// SYS_FM holds "Firmware". The identifier and the text differ, so matching must use the
        /// constant, not a string built from the identifier.
        /// </summary>
        public const string SYS_FM = "Firmware";
        public const string SYS_DTMVERSION = "DTM Version";
        public const string LOCAL_PATH = "Local Path";
        /// <summary>
        /// The nine board names are declared between LOCAL_PATH and HW_REV, but the constructor
        /// adds them only after CMD48_STATUS. Their list positions therefore come later than their
        /// declaration suggests.
        /// </summary>
        public const string SYSTEM_PNEUMATIC_BOARD_SN = "PNEUMATIC board SN";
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
        /// <summary>
        /// POLLING_ADDRESS and SYSTEM_POLLING_ADDRESS are separate names with different text,
        /// "PollingAddress" and "SlaveAddress". SYSTEM_POLLING_ADDRESS goes into the list after all
        /// the board names, not beside POLLING_ADDRESS.
        /// </summary>
        public const string SYSTEM_POLLING_ADDRESS = "SlaveAddress";
        public const string DEVICEMODE = "DeviceMode";
        public const string DEVICESTATUS = "DeviceStatus";
        public const string HART_REV = "HartRev";
        public const string CMD48_STATUS = "CMD48 Mask";

        #endregion

        #region Process & Setting
        /// <summary>
        /// The process and setting names follow the device info and board names in the list. They
        /// keep declaration order from POSITION through PRES_LIMIT_INDIAG and LANGUAGE, and only
        /// the option display entry is moved.
        /// </summary>
        public const string POSITION = "Position";
        public const string SIGNAL = "Signal";
        public const string MANUALSP = "Manual Setpoint";
        public const string PRESSURE = "Pressure";
        public const string QV = "QV";
        public const string PRESSURE_UNIT = "Pressure Units";
        public const string SUPPLY_PRESSURE = "Supply Pressure";
        public const string SWITCH1 = "Switch1";
        public const string SWITCH2 = "Switch2";
        public const string ACTUATOR_PRESSURE_1 = "Actuator Pressure 1";
        public const string ACTUATOR_PRESSURE_2 = "Actuator Pressure 2";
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
        public const string LOW_SIGNAL = "Low Signal";
        public const string HIGH_SIGNAL = "High Signal";
        /// <summary>
        /// LOW_PV and HIGH_PV hold "PV_LRV" and "PV_URV". As with other entries, the identifier
        /// does not spell out the stored text.
        /// </summary>
        public const string LOW_PV = "PV_LRV";
        public const string HIGH_PV = "PV_URV";
        public const string LOW_LIMIT_STOP = "Lower Position Limit";
        public const string UP_LIMIT_STOP = "Upper Position Limit";
        public const string PRES_LIMIT_INDIAG = "PreserveLimitInDiag";
        public const string NEAR_POS = "Near Position";
        public const string POS_UNITS = "Position Units";
        public const string LANGUAGE = "Language";
        public const string DO1_VAULE = "DO1 Value";
        public const string OPT_DISPLAY = "Option Display";
        public const string DO1_FUCNTION = "DO1 Function";
        public const string DO1_STATE = "DO1 Normal State";
        public const string DO2_VAULE = "DO2 Value";
        public const string DO2_FUCNTION = "DO2 Function";
        public const string DO2_STATE = "DO2 Normal State";

        #endregion

        #region Limit Warnings
        /// <summary>
        /// All sixteen limit names go into the list in declaration order, directly after DO2_STATE.
        /// </summary>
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

        #endregion

        #region  Alarms
        
        #endregion

        #region Tuning
        /// <summary>
        /// The tuning values "P", "I" and "D" are one letter each, and "P" is also the first letter
        /// of "Position" and "Pressure". Only a whole-string comparison tells these names apart
        /// from longer ones.
        /// </summary>
        public const string PID_P = "P";
        public const string PID_I = "I";
        public const string PID_D = "D";
        public const string PID_BETA = "Beta";
        public const string PID_PADJ = "Padj";
        public const string POS_COMP = "Position Compensation";
        /// <summary>
        /// BOOST holds "Band". Any entry or lookup uses that text, whatever the identifier says.
        /// </summary>
        public const string BOOST = "Band";
        public const string DEADZONE = "DeadZone";
        public const string DAMPING = "Damping";
        public const string STROKE_OPEN = "Stroke Open";
        public const string STROKE_CLOSED = "Stroke Closed";
        #endregion

        #region Smart Valve KPI
        /// <summary>
        /// The KPI names here and the run after CALIBRATION_ERROR, through RESPONSE_CLOSED, enter
        /// the list as one block in declaration order, right after the tuning names.
        /// </summary>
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
        public const string TEMPRATURE = "Scaled Temperature";
        public const string MIN_TEMPRATURE = "Scaled Lowest Temperature";
        public const string MAX_TEMPRATURE = "Scaled Highest Temperature";
        public const string TEMP_UNIT = "Tempr Units";
        public const string RAW_POS = "Raw Position";
        /// <summary>
        /// IP_OUT holds "Bias", and TRAVEL holds "Total Travel" below. The list carries the text,
        /// so a consumer sees "Bias", not anything derived from IP_OUT.
        /// </summary>
        public const string IP_OUT = "Bias";
        public const string TRAVEL = "Total Travel";
        public const string CYCLES = "Number of Cycles";
        public const string TIME_OPEN = "Time Open";
        public const string TIME_CLOSED = "Time Closed";
        public const string TIME_NEAR = "Time Near";
        public const string FRICTION = "Friction";
        public const string FRICTIONPER = "FrictionPer";
        public const string LAST_LOWER_SPRING = "LowerSpringRange";
        public const string LAST_UPPER_SPRING = "UpperSpringRange";
        public const string RESPONSE_OPEN = "Response Open";
        public const string RESPONSE_CLOSED = "Response Closed";
    
#endregion

        /// <summary>
        /// NSPEED and the eighteen LAST_SIG names are declared outside any region. They are still
        /// added straight after RESPONSE_CLOSED, so in the list they continue the KPI block.
        /// </summary>
        public const string NSPEED = "nSpeed";
        /// <summary>
        /// LAST_SIG, SAVE_SIG and BASE_SIG each run through the suffixes 201 to 218, one name per
        /// suffix. A new suffix therefore means three new constants and three new Add calls to keep
        /// the families the same length.
        /// </summary>
        public const string LAST_SIG201 = "Last Sig201";
        public const string LAST_SIG202 = "Last Sig202";
        public const string LAST_SIG203 = "Last Sig203";
        public const string LAST_SIG204 = "Last Sig204";
        public const string LAST_SIG205 = "Last Sig205";
        public const string LAST_SIG206 = "Last Sig206";
        public const string LAST_SIG207 = "Last Sig207";
        public const string LAST_SIG208 = "Last Sig208";
        public const string LAST_SIG209 = "Last Sig209";
        public const string LAST_SIG210 = "Last Sig210";
        public const string LAST_SIG211 = "Last Sig211";
        public const string LAST_SIG212 = "Last Sig212";
        public const string LAST_SIG213 = "Last Sig213";
        public const string LAST_SIG214 = "Last Sig214";
        public const string LAST_SIG215 = "Last Sig215";
        public const string LAST_SIG216 = "Last Sig216";
        public const string LAST_SIG217 = "Last Sig217";
        public const string LAST_SIG218 = "Last Sig218";

        #region Save
        /// <summary>
        /// The saved names repeat the last-value ones with a Saved suffix or a Save prefix. For
        /// example, "LowerSpringRange" becomes "LowerSpringRangeSaved" and "Last Sig201" becomes
        /// "Save Sig201". SPEED_SAVED is "SpeedSaved", not a form of "nSpeed".
        /// </summary>
        public const string LOWER_SPRING_SAVED = "LowerSpringRangeSaved";
        public const string UPPER_SPRING_SAVED = "UpperSpringRangeSaved";
        public const string SPEED_SAVED = "SpeedSaved";
        public const string FRICTIONSAVED = "FrictionSaved";
        public const string FRICTIONSAVEDPER = "FrictionSavedPer";
        public const string SAVE_SIG201 = "Save Sig201";
        public const string SAVE_SIG202 = "Save Sig202";
        public const string SAVE_SIG203 = "Save Sig203";
        public const string SAVE_SIG204 = "Save Sig204";
        public const string SAVE_SIG205 = "Save Sig205";
        public const string SAVE_SIG206 = "Save Sig206";
        public const string SAVE_SIG207 = "Save Sig207";
        public const string SAVE_SIG208 = "Save Sig208";
        public const string SAVE_SIG209 = "Save Sig209";
        public const string SAVE_SIG210 = "Save Sig210";
        public const string SAVE_SIG211 = "Save Sig211";
        public const string SAVE_SIG212 = "Save Sig212";
        public const string SAVE_SIG213 = "Save Sig213";
        public const string SAVE_SIG214 = "Save Sig214";
        public const string SAVE_SIG215 = "Save Sig215";
        public const string SAVE_SIG216 = "Save Sig216";
        public const string SAVE_SIG217 = "Save Sig217";
        public const string SAVE_SIG218 = "Save Sig218";
        #endregion

        #region Baseline
        /// <summary>
        /// The baseline names follow the same pattern with Base in place of Saved or Save, for
        /// example "FrictionBase" and "Base Sig201". In the list they come immediately after the
        /// saved names.
        /// </summary>
        public const string LOWER_SPRING_BASE = "LowerSpringRangeBase";
        public const string UPPER_SPRING_BASE = "UpperSpringRangeBase";
        public const string SPEED_BASE = "SpeedBase";
        public const string FRICTIONBASE = "FrictionBase";
        public const string FRICTIONBASEPER = "FrictionBasePer";
        public const string BASE_SIG201 = "Base Sig201";
        public const string BASE_SIG202 = "Base Sig202";
        public const string BASE_SIG203 = "Base Sig203";
        public const string BASE_SIG204 = "Base Sig204";
        public const string BASE_SIG205 = "Base Sig205";
        public const string BASE_SIG206 = "Base Sig206";
        public const string BASE_SIG207 = "Base Sig207";
        public const string BASE_SIG208 = "Base Sig208";
        public const string BASE_SIG209 = "Base Sig209";
        public const string BASE_SIG210 = "Base Sig210";
        public const string BASE_SIG211 = "Base Sig211";
        public const string BASE_SIG212 = "Base Sig212";
        public const string BASE_SIG213 = "Base Sig213";
        public const string BASE_SIG214 = "Base Sig214";
        public const string BASE_SIG215 = "Base Sig215";
        public const string BASE_SIG216 = "Base Sig216";
        public const string BASE_SIG217 = "Base Sig217";
        public const string BASE_SIG218 = "Base Sig218";
        #endregion


        #region Functions & Properties
        /// <summary>
        /// The readonly modifier fixes only the reference. The list is an ordinary
        /// List&lt;string&gt;, so any caller can add, remove or reorder entries, and every other
        /// reader sees that change for the rest of the process. The initializer runs before the
        /// static constructor body, so the list already exists, empty, when the first Add runs.
        /// </summary>
        public static readonly List<string> TagList = new List<string>();
        /// <summary>
        /// Runs once, before the first access to TagList. Reading a const such as TAG does not
        /// trigger it, because the compiler copies const text into the calling code. List.Add does
        /// not filter duplicates, so two constants with the same text would both appear. Nothing
        /// here sorts the list, so its order is exactly the order of these calls.
        /// </summary>
        static DeviceConstants()
        {
            // Index positions follow these calls. Any code that reads TagList by position depends
            // on this exact order, and inserting or moving one Add call shifts every later index.
            TagList.Add(ISCONNECTED);
            TagList.Add(TAG);
            TagList.Add(DESCRIPTOR);
            TagList.Add(MESSAGE);
            TagList.Add(DATE);
            TagList.Add(ASSY_NUMBER);
            TagList.Add(MFG_ID);
            TagList.Add(DEVICE_TYPE);
            TagList.Add(DEVICE_ID);

            // Device info entries from LONG_TAG to CMD48_STATUS take indexes 9 to 22: fourteen
            // names, skipping the board names declared among them.
            TagList.Add(LONG_TAG);
            TagList.Add(SYS_DEVTYPEREV);
            TagList.Add(SYS_SN);
            TagList.Add(SYS_FM);
            TagList.Add(SYS_DTMVERSION);
            TagList.Add(LOCAL_PATH);
            // HW_REV follows LOCAL_PATH directly here, because the board names declared between
            // them in the class are added further down.
            TagList.Add(HW_REV);
            TagList.Add(TX_REV);
            TagList.Add(SW_REV);
            TagList.Add(POLLING_ADDRESS);
            TagList.Add(DEVICEMODE);
            TagList.Add(DEVICESTATUS);
            TagList.Add(HART_REV);
            TagList.Add(CMD48_STATUS);

            // The pneumatic, UI and option board names take indexes 23 to 31, three per board in
            // SN, FW, HW order.
            TagList.Add(SYSTEM_PNEUMATIC_BOARD_SN);
            TagList.Add(SYSTEM_PNEUMATIC_BOARD_FW);
            TagList.Add(SYSTEM_PNEUMATIC_BOARD_HW);
            
            TagList.Add(SYSTEM_UI_BOARD_SN);
            TagList.Add(SYSTEM_UI_BOARD_FW);
            TagList.Add(SYSTEM_UI_BOARD_HW);

            TagList.Add(SYSTEM_OPTION_BOARD_SN);
            TagList.Add(SYSTEM_OPTION_BOARD_FW);
            TagList.Add(SYSTEM_OPTION_BOARD_HW);

            // SYSTEM_POLLING_ADDRESS takes index 32, after the last option board name, so POSITION
            // below starts the process block at index 33.
            TagList.Add(SYSTEM_POLLING_ADDRESS);
            
            // From POSITION the process names keep declaration order until the option display
            // entry, so SIGNAL is index 34 and MANUALSP index 35.
            TagList.Add(POSITION);
            TagList.Add(SIGNAL);
            TagList.Add(MANUALSP);
            TagList.Add(PRESSURE);
            TagList.Add(QV);
            TagList.Add(PRESSURE_UNIT);
            TagList.Add(SUPPLY_PRESSURE);
            TagList.Add(SWITCH1);
            TagList.Add(SWITCH2);
            TagList.Add(ACTUATOR_PRESSURE_1);
            TagList.Add(ACTUATOR_PRESSURE_2);
            TagList.Add(CONFIG_FLAGS);
            TagList.Add(OPTION_CONFIG);
            TagList.Add(AIR_ACTION);
            TagList.Add(ACTUATE_TYPE);
            TagList.Add(POS_ERR_BAND);
            TagList.Add(POS_ERR_TIME1);
            TagList.Add(POS_ERR_ENABLE1);
            TagList.Add(CHARACT);
            TagList.Add(CUSTOM_DATA);
            TagList.Add(BUTTON_LOCK);
            

            // The blank lines above do not change anything: BUMPLESS is added right after
            // BUTTON_LOCK, as it is declared.
            TagList.Add(BUMPLESS);
            TagList.Add(BUMPLESS_SPEED);
            TagList.Add(TIGHTSHUTOFF);
            TagList.Add(LOW_SIGNAL);
            TagList.Add(HIGH_SIGNAL);
            TagList.Add(LOW_PV);
            TagList.Add(HIGH_PV);
            TagList.Add(LOW_LIMIT_STOP);
            TagList.Add(UP_LIMIT_STOP);
            TagList.Add(PRES_LIMIT_INDIAG);
            TagList.Add(NEAR_POS);
            TagList.Add(POS_UNITS);
            TagList.Add(LANGUAGE);
            // OPT_DISPLAY is added ahead of DO1_VAULE, although it is declared after it. The list
            // therefore reads OPT_DISPLAY, DO1_VAULE, DO1_FUCNTION, DO1_STATE, then the DO2 names,
            // and moving this line shifts the indexes of those six entries.
            TagList.Add(OPT_DISPLAY);
            TagList.Add(DO1_VAULE);
            TagList.Add(DO1_FUCNTION);
            TagList.Add(DO1_STATE);
            TagList.Add(DO2_VAULE);
            TagList.Add(DO2_FUCNTION);
            TagList.Add(DO2_STATE);

            // The limit block starts here, directly after DO2_STATE, and runs through
            // TOTAL_STROKES_LIMIT in declaration order.
            TagList.Add(CYCLE_AMP_LIMIT);
            TagList.Add(CYCLE_RATE_LIMIT);
            TagList.Add(ERROR_LIMIT_HIGH);
            TagList.Add(ERROR_LIMIT_HIGH_HIGH);
            TagList.Add(FRICTION_LIMIT_HIGH);
            TagList.Add(FRICTION_LIMIT_HIGH_HIGH);
            TagList.Add(FRICTION_LIMIT_LOW);
            TagList.Add(FRICTION_LIMIT_LOW_LOW);
            TagList.Add(OBSTRUCTION_VALUE_LIMIT);
            TagList.Add(OFFSET_LIMIT);
            TagList.Add(SPCYCLE_AMP_LIMIT);
            TagList.Add(SPCYCLE_RATE_LIMIT);
            TagList.Add(STICK_SLIP_AMP_LIMIT);
            TagList.Add(TSOC_RATE_LIMIT);
            TagList.Add(TOTAL_CYCLES_LIMIT);
            TagList.Add(TOTAL_STROKES_LIMIT);

            // Tuning names follow the limits, from PID_P to STROKE_CLOSED, in declaration order.
            TagList.Add(PID_P);
            TagList.Add(PID_I);
            TagList.Add(PID_D);
            TagList.Add(PID_BETA);
            TagList.Add(PID_PADJ);
            TagList.Add(POS_COMP);
            TagList.Add(BOOST);
            TagList.Add(DEADZONE);
            TagList.Add(DAMPING);
            TagList.Add(STROKE_OPEN);
            TagList.Add(STROKE_CLOSED);

            // The KPI block starts here and continues unbroken through RESPONSE_CLOSED, NSPEED and
            // the LAST_SIG names.
            TagList.Add(STICK_SLIP_FLAG);
            TagList.Add(STICK_SLIP_AMPLITUDE);
            TagList.Add(STICK_SLIP_RATIO);
            TagList.Add(FRICTION_KPIS);
            TagList.Add(OBSTRUCTION_FLAG);
            TagList.Add(OBSTRUCTION_VALUE);
            TagList.Add(SRLOWER);
            TagList.Add(SRUPPER);
            TagList.Add(POS_CYCLE_RATE);
            TagList.Add(POS_CYCLE_AMPLITUDE);
            TagList.Add(SPCYCLE_RATE);
            TagList.Add(SPCYCLE_AMPLITUDE);
            TagList.Add(RMS_ERROR);
            TagList.Add(OFFSET);
            TagList.Add(TSO_RATE);
            TagList.Add(TSO_COUNT);
            TagList.Add(CALIBRATION_ERROR);
            // LOWER_POS_STOP and the names after it are declared after a gap inside the KPI
            // region. They are added without any break, so they follow CALIBRATION_ERROR directly.
            TagList.Add(LOWER_POS_STOP);
            TagList.Add(UPPER_POS_STOP);
            TagList.Add(TEMPRATURE);
            TagList.Add(MIN_TEMPRATURE);
            TagList.Add(MAX_TEMPRATURE);
            TagList.Add(TEMP_UNIT);
            TagList.Add(RAW_POS);
            TagList.Add(IP_OUT);
            TagList.Add(TRAVEL);
            TagList.Add(CYCLES);
            TagList.Add(TIME_OPEN);
            TagList.Add(TIME_CLOSED);
            TagList.Add(TIME_NEAR);
            TagList.Add(FRICTION);
            TagList.Add(FRICTIONPER);
            TagList.Add(LAST_LOWER_SPRING);
            TagList.Add(LAST_UPPER_SPRING);
            TagList.Add(RESPONSE_OPEN);
            TagList.Add(RESPONSE_CLOSED);
            // NSPEED joins the KPI block here even though it is declared outside the region.
            TagList.Add(NSPEED);
            // The eighteen LAST_SIG entries run from 201 to 218 in order, matching the SAVE_SIG
            // and BASE_SIG runs added later.
            TagList.Add(LAST_SIG201);
            TagList.Add(LAST_SIG202);
            TagList.Add(LAST_SIG203);
            TagList.Add(LAST_SIG204);
            TagList.Add(LAST_SIG205);
            TagList.Add(LAST_SIG206);
            TagList.Add(LAST_SIG207);
            TagList.Add(LAST_SIG208);
            TagList.Add(LAST_SIG209);
            TagList.Add(LAST_SIG210);
            TagList.Add(LAST_SIG211);
            TagList.Add(LAST_SIG212);
            TagList.Add(LAST_SIG213);
            TagList.Add(LAST_SIG214);
            TagList.Add(LAST_SIG215);
            TagList.Add(LAST_SIG216);
            TagList.Add(LAST_SIG217);
            TagList.Add(LAST_SIG218);

            // The saved group starts here, with the five named values first and then SAVE_SIG201
            // to SAVE_SIG218.
            TagList.Add(LOWER_SPRING_SAVED);
            TagList.Add(UPPER_SPRING_SAVED);
            TagList.Add(SPEED_SAVED);
            TagList.Add(FRICTIONSAVED);
            TagList.Add(FRICTIONSAVEDPER);
            TagList.Add(SAVE_SIG201);
            TagList.Add(SAVE_SIG202);
            TagList.Add(SAVE_SIG203);
            TagList.Add(SAVE_SIG204);
            TagList.Add(SAVE_SIG205);
            TagList.Add(SAVE_SIG206);
            TagList.Add(SAVE_SIG207);
            TagList.Add(SAVE_SIG208);
            TagList.Add(SAVE_SIG209);
            TagList.Add(SAVE_SIG210);
            TagList.Add(SAVE_SIG211);
            TagList.Add(SAVE_SIG212);
            TagList.Add(SAVE_SIG213);
            TagList.Add(SAVE_SIG214);
            TagList.Add(SAVE_SIG215);
            TagList.Add(SAVE_SIG216);
            TagList.Add(SAVE_SIG217);
            TagList.Add(SAVE_SIG218);
            // Baseline names follow the saved ones with no break, with the five named values
            // before the eighteen BASE_SIG entries. BASE_SIG218 is the last Add, so it is the
            // final list entry.
            TagList.Add(LOWER_SPRING_BASE);
            TagList.Add(UPPER_SPRING_BASE);
            TagList.Add(SPEED_BASE);
            TagList.Add(FRICTIONBASE);
            TagList.Add(FRICTIONBASEPER);
            TagList.Add(BASE_SIG201);
            TagList.Add(BASE_SIG202);
            TagList.Add(BASE_SIG203);
            TagList.Add(BASE_SIG204);
            TagList.Add(BASE_SIG205);
            TagList.Add(BASE_SIG206);
            TagList.Add(BASE_SIG207);
            TagList.Add(BASE_SIG208);
            TagList.Add(BASE_SIG209);
            TagList.Add(BASE_SIG210);
            TagList.Add(BASE_SIG211);
            TagList.Add(BASE_SIG212);
            TagList.Add(BASE_SIG213);
            TagList.Add(BASE_SIG214);
            TagList.Add(BASE_SIG215);
            TagList.Add(BASE_SIG216);
            TagList.Add(BASE_SIG217);
            // After this call the list is complete. Later changes can only come from outside code
            // mutating the shared list.
            TagList.Add(BASE_SIG218);




        }
        #endregion
        #endregion
        
    }
}
