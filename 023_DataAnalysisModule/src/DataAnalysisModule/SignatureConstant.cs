/*
 * Lists XPath expressions and attribute names for signature documents. The "//" entries select
 * nodes anywhere in the document, and the bare ones are names or values with no path. Several
 * repeat paths held in ModuleStringUtil: SIG_Result, SIG_Settings, SIG_SignatureStep and
 * TestLogTestLog.
 */
namespace DataAnalysisModule
{
    /// <summary>
    /// Constants of the signature data formats, worked out from their callers and the files the importers read.
    /// </summary>
    public static class SignatureConstant
    {
        public const string SIG_Layouts = "//Layout";
        public const string SIG_PST2 = "PST2";
        public const string SIG_PositionerSignature = "//PositionerSignature";
        /// <summary>
        /// Narrower than SIG_Settings: it selects only SignatureSettings elements that are children
        /// of a PositionerSignature element.
        /// </summary>
        public const string SIG_PositionerSignatureSettings = "//PositionerSignature/SignatureSettings";
        /// <summary>
        /// The "@" step selects the absolutePressure attribute node itself, so the node's value is
        /// the attribute text.
        /// </summary>
        public const string SIG_PressAbsolute = "//SignatureSettings/@absolutePressure";
        public const string SIG_PressUnit = "presUnit";
        public const string SIG_PressUnit2 = "unit";
        public const string SIG_PressUnit_BAR = "bar";
        public const string SIG_PressUnit_KPa = "kPa";
        public const string SIG_PressUnit_PSI = "psi";
        public const string SIG_Result = "//GeneralResults";
        public const string SIG_Settings = "//SignatureSettings";
        public const string SIG_SignatureResult = "//Test";
        public const string SIG_SignatureStep = "//Step";
        /// <summary>
        /// Selects Points elements that are direct children of any Step element.
        /// </summary>
        public const string SIG_StepTestNodeList = "//Step/Points";
        public const string SIG_StepTestPickChannels = "pickChannels";
        public const string SIG_StepTestPickChannels_All = "All";
        public const string SIG_Supply = "supplyPres";
        public const string SIG_X1 = "aveFric";
        public const string SIG_X2 = "maxFric";
        public const string SIG_X3 = "minFric";
        public const string TestLogTestLog = "//Header";
    }
}
