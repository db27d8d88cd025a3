/*
 * Holds the string ids and property names that the importers and exports share, plus one invariant
 * number format. Every member is a constant or a read-only static, so nothing here changes at run
 * time. The numeric ids are kept as strings and match only exactly equal text, so "0008" and "8"
 * differ.
 */
namespace hv
{
    /// <summary>
    /// Manufacturer and device type ids of the importers, and the property names of the result classes the exports read by reflection.
    /// </summary>
    internal static class Credential
    {
        /// <summary>
        /// Several ids hold their own name as text rather than a number, so a device id compared
        /// against one of them matches only that literal text.
        /// </summary>
        public const string ACTUATOR_DEVICE_TYPE_ID = "ACTUATOR_DEVICE_TYPE_ID";
        public const string AS_MANUFACTURER_ID = "AS_MANUFACTURER_ID";
        public const string EMERSON_DEVICE_TYPE_ID = "EMERSON_DEVICE_TYPE_ID";
        public const string GU_DEVICE_TYPE_ID = "GU_DEVICE_TYPE_ID";
        public const string HARTMANN_DEVICE_TYPE_ID = "202";
        public const string HV_MANUFACTURER_ID = "101";
        public const string I2P_DEVICE_TYPE_ID = "170";
        public const string KARL_DEVICE_TYPE_ID = "KARL_DEVICE_TYPE_ID";
        public const string KK_MANUFACTURER_ID = "KK_MANUFACTURER_ID";
        public const string KOSO_DEVICE_TYPE_ID = "KOSO_DEVICE_TYPE_ID";
        /// <summary>
        /// Taken from the invariant culture, so parsing or formatting with it always uses '.' as
        /// the decimal separator whatever the machine's culture; "1.5" parses to 1.5 even on a
        /// system set to a comma culture.
        /// </summary>
        public static readonly System.Globalization.NumberFormatInfo MyNumberFormatInfo = System.Globalization.CultureInfo.InvariantCulture.NumberFormat;
        public const string REG_LUG_DEVICE_TYPE_ID = "REG_LUG_DEVICE_TYPE_ID";
        public const string SAMSON_DEVICE_TYPE_ID = "SAMSON_DEVICE_TYPE_ID";
        /// <summary>
        /// From here on it is the value, not the constant's name, that gives the property name
        /// looked up: SIG_AXIS holds "MaxError" and SIG_PRESSURE holds "MinHysteresis". Reflection
        /// lookups by name are case-sensitive by default, so a renamed property no longer matches.
        /// </summary>
        public const string SIG_ABS_MAX_DEVIATION = "AbsMaxDeviation";
        public const string SIG_AVE = "Ave";
        public const string SIG_AVE_DEVIATION_STEP = "AveDeviationStep";
        public const string SIG_AVE_OLOAD = "AveOload";
        public const string SIG_AXIS = "MaxError";
        public const string SIG_DELTA_OLOAD = "MaxFriction";
        public const string SIG_DELTA_SPAN = "LowSpringRange";
        public const string SIG_DIRECTION = "HighSpringRange";
        public const string SIG_ENCODER = "AverageHysteresis";
        public const string SIG_ERROR_BAND = "AverageFrictionPress";
        public const string SIG_ERROR_BAND_UNIT = "AverageFriction";
        public const string SIG_HYSTERESIS = "MaxFrictionPress";
        public const string SIG_HYSTERESIS_HURST_FREY_AVG = "AverageLinearity";
        public const string SIG_HYSTERESIS_HURST_FREY_MAX = "MaxLinearity";
        public const string SIG_HYSTERESIS_HURST_FREY_MIN = "MinLinearity";
        public const string SIG_LINEARITY = "MinFriction";
        public const string SIG_LVDT = "MaxHysteresis";
        public const string SIG_MAX_DEVIATION = "MaxDeviation";
        public const string SIG_MAX_OLOAD = "MaxOload";
        public const string SIG_MIN_DEVIATION = "MinDeviation";
        public const string SIG_MIN_OLOAD = "MinOload";
        public const string SIG_OLOAD = "Oload";
        public const string SIG_PERCENT = "Percent";
        public const string SIG_POINT_NO = "PointNo";
        public const string SIG_POS = "Pos";
        public const string SIG_PRESSURE = "MinHysteresis";
        public const string SIG_PROXIMITY_CHARACTERISION = "MinFrictionPress";
        public const string SIG_RULER_DOWN = "RulerDown";
        public const string SIG_RULER_UP = "RulerUp";
        public const string SIG_STEP = "AverageError";
        public const string STRING_NULL = "";
        public const string SVI1000_DEVICE_TYPE_ID = "SVI1000_DEVICE_TYPE_ID";
        public const string SVI3_DEVICE_TYPE_ID = "0008";
        public const string USER_DEVICE_TYPE_ID = "USER_DEVICE_TYPE_ID";
    }
}
