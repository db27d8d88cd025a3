/*
 * Gathers the fixed strings the signature code uses for test types, unit systems, acting types, a
 * file extension and text formats. Two of them come from ConversionUtil, which compiles only if
 * those members are constants too.
 */
namespace DataAnalysisModule
{
    /// <summary>
    /// Constants of the signature data formats, worked out from their callers and the files the importers read.
    /// </summary>
    public static class ConstValue
    {
        public const string DATA_TYPE_RAMP_TEST = ConversionUtil.SigType_Ramp;
        /// <summary>
        /// A custom date format: four-digit year, then two-digit month and day, joined by hyphens.
        /// </summary>
        public const string DATE_TIME_FORMAT = "yyyy-MM-dd";
        public const string DOUBLE_ACTING = "Double";
        public const string ENGLISH_UNIT = "English";
        public const string EXT_DDF = ".ddf";
        public const string METRIC_UNIT = "Metric";
        public const string SIGNATURE_196 = "196";
        public const string SIGNATURE_TYPE_SVI2 = "SVI2";
        public const string SINGLE_ACTING = "Single";
        public const string SI_UNIT = "SI";
        public const string STEP_TEST = ConversionUtil.SigType_Step;
        public const string TAG_APP_VERSION = "appVersion";
        public const string TAG_SIGNATURE_TYPE_AP = "AP";
        /// <summary>
        /// Uses the 24-hour clock, so afternoon hours format as 13 to 23.
        /// </summary>
        public const string TIME3_FORMAT = "HH:mm:ss";
        public const string UNIT_INCH_H2O = "inH2O";
        public const string UNIT_MM_H2O = "mmH2O";
        /// <summary>
        /// Gives up to three decimals with trailing zeros dropped: 2.34567 gives "2.346", 1.5 gives
        /// "1.5" and 3.0 gives "3".
        /// </summary>
        public const string XML_FORMAT = "0.###";
    }
}
