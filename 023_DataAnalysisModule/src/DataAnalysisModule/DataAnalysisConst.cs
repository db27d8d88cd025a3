/*
 * Holds attribute names grouped by prefix (general results, settings, step), a few fixed values
 * and a number format. All of them are compile-time constants, so other assemblies keep the values
 * they were built against.
 */
namespace DataAnalysisModule
{
    /// <summary>
    /// Constants of the signature data formats, worked out from their callers and the files the importers read.
    /// </summary>
    public static class DataAnalysisConst
    {
        public const string kGeneralResultAttrFullTravelAve = "fullTravelAve";
        public const string kGeneralResultAttrFullTravelEdgeApp = "fullTravelEdgeApp";
        public const string kGeneralResultAttrFullTravelEdgeDep = "fullTravelEdgeDep";
        /// <summary>
        /// The same text that StringResource.NotApplicableValue() returns.
        /// </summary>
        public const string kGeneralResultAttrFullTravelNoneApplicableValue = "N/A";
        /// <summary>
        /// Shares "aveFric" with ModuleStringUtil's AverageFriction and SignatureConstant.SIG_X1;
        /// kGeneralResultAttrMinCDAveFriction likewise shares "minFric" with MinFriction and
        /// SIG_X3.
        /// </summary>
        public const string kGeneralResultAttrMaxCDAveFriction = "aveFric";
        public const string kGeneralResultAttrMaxCDDownFriction = "maxCDDownFric";
        public const string kGeneralResultAttrMaxCDUpFriction = "maxCDUpFric";
        public const string kGeneralResultAttrMinCDAveFriction = "minFric";
        public const string kGeneralResultAttrPositionInAllRange = "positionInAllRange";
        public const string kGeneralResultAttrPressure = "pressure";
        /// <summary>
        /// A composite format for string.Format with two fixed decimals: 3.14159 gives "3.14" and 2
        /// gives "2.00".
        /// </summary>
        public const string kNumberFormatTwoDecimal = "{0:F2}";
        /// <summary>
        /// The settings and step constants use the same "start" and "end" strings, so either
        /// constant of a pair reads the same attribute.
        /// </summary>
        public const string kSettingAttrEndPressure = "end";
        public const string kSettingAttrEndPressureByMedaiaPressure = "PressureHigh";
        public const string kSettingAttrSimulationFrictionFlip = "simulationFrictionFlip";
        public const string kSettingAttrSimulationPressure = "simulationPressure";
        public const string kSettingAttrStartPressure = "start";
        public const string kSettingAttrStartPressureByMediaPressure = "PressureLow";
        public const string kStepAttrDirection = "Direction";
        public const string kStepAttrEndPressure = "end";
        public const string kStepAttrFirmwareVersion = "firmware";
        public const string kStepAttrFirstRampCount = "firstRampCount";
        public const string kStepAttrSecondRampCount = "secondRampCount";
        public const string kStepAttrStartPressure = "start";
        public const string kValueDisable = "Disable";
    }
}
