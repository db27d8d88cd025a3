/*
 * Keeps the element paths and attribute names for reading a signature test document. The
 * XPath.Signature constants that begin with "//" select elements anywhere in the document. The
 * others are bare attribute names, read from the element that such a path returns. The nested
 * static classes only group the names, so callers write ModuleStringUtil.XPath.Signature.StepT63
 * and the like.
 */
namespace DataAnalysisModule
{
    /// <summary>
    /// Names and XPaths of the signature test documents (Test with Header, GeneralResults,
    /// SignatureSettings, Step and Layout), as the data manager's test model writes them.
    /// </summary>
    public static class ModuleStringUtil
    {
        /// <summary>
        /// The program id passed when an entry's source is worked out with no host program.
        /// </summary>
        public const string DefaultSignatureSourceKey = "";

        /// <summary>
        /// Ten hyphens, kept as one constant so every use prints the same run.
        /// </summary>
        public const string ToolTipSeparator = "----------";

        public static class XPath
        {
            public static class Signature
            {
                /// <summary>
                /// The "//" axis matches every Header element at any depth, so SelectNodes returns
                /// all of them and SelectSingleNode returns the first in document order.
                /// </summary>
                public const string DeviceInfo = "//Header";
                public const string DeviceTypeIDAttribute = "deviceTypeID";
                /// <summary>
                /// Selects SignatureSettings elements, the same path as
                /// SignatureConstant.SIG_Settings.
                /// </summary>
                public const string PressureUnit = "//SignatureSettings";
                public const string SignatureStepsResult = "//Step";
                public const string SignatureSummaryResult = "//GeneralResults";
                public const string StepStart = "start";
                public const string StepEnd = "end";
                /// <summary>
                /// The same strings that StringResource returns from StepSignalType, MaxErrorAttr,
                /// MeanErrorAttr and MinErrorAttr, so both sets read the same attributes.
                /// </summary>
                public const string StepIsUp = "IsUp";
                public const string StepMaxOverShoot = "MaxOverShoot";
                public const string StepAverageError = "AverageError";
                public const string StepMaxError = "MaxError";
                public const string StepMinError = "MinError";
                public const string StepT63 = "T63";
                public const string StepT86 = "T86";
                public const string StepTd = "Td";
                public const string StepStrokeTime = "StrokeTime";
                public const string StepVelocity = "Velocity";
                public const string SpringRangeHigh = "hiSpringRange";
                public const string SpringRangeLow = "lowSpringRange";
                public const string MaxFriction = "maxFric";
                public const string AverageFriction = "aveFric";
                public const string MinFriction = "minFric";
                /// <summary>
                /// Each differs from its friction name only by the "_pres" suffix, so maxFric and
                /// maxFric_pres are separate attributes.
                /// </summary>
                public const string MaxFrictionPress = "maxFric_pres";
                public const string AverageFrictionPress = "aveFric_pres";
                public const string MinFrictionPress = "minFric_pres";
                public const string MaxHysteresis = "MaxHysteresis";
                public const string AverageHysteresis = "AverageHysteresis";
                public const string MinHysteresis = "MinHysteresis";
                public const string MaxLinearity = "MaxLinearity";
                public const string AverageLinearity = "AverageLinearity";
                public const string MinLinearity = "MinLinearity";
            }
        }
    }
}
