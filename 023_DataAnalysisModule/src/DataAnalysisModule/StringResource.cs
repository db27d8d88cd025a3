/*
 * Returns fixed strings through methods instead of constants: attribute names of step and result
 * elements, relative element names, format strings and placeholder texts. Each call returns the
 * same literal. Several match constants elsewhere; for example, MaxErrorAttr and
 * ModuleStringUtil's StepMaxError both give "MaxError".
 */
namespace DataAnalysisModule
{
    /// <summary>
    /// Constants of the signature data formats, worked out from their callers and the files the importers read.
    /// </summary>
    public static class StringResource
    {
        public static string Bottomtest()
        {
            // Bottomtest returns "StartSignal", while TopTest and HighEndAttr both return
            // "StopSignal", so those two name the same attribute.
            return "StartSignal";
        }

        public static string CorrectedTestXPath()
        {
            // Has no leading "//", so as an XPath it selects child elements of whatever node it is
            // evaluated from.
            return "CorrectedPoints";
        }

        public static string DecimalFormat()
        {
            // Three fixed decimals, so 2.5 formats as "2.500".
            return "{0:F3}";
        }

        public static string DownSignalType()
        {
            // Lowercase, unlike bool.ToString(), which gives "False"; a case-sensitive comparison
            // with that result would not match.
            return "false";
        }

        public static string ExportedApPreOutputProgId()
        {
            return "ExportedApPreOutput";
        }

        public static string FixedEndAttr()
        {
            return "end";
        }

        public static string FixedStartAttr()
        {
            return "start";
        }

        public static string FullScaleAttr()
        {
            return "fullScale";
        }

        public static string HighEndAttr()
        {
            return "StopSignal";
        }

        public static string MaxErrorAttr()
        {
            return "MaxError";
        }

        public static string MaxHysteresisAttr()
        {
            return "MaxHysteresis";
        }

        public static string MaxLinearityAttr()
        {
            return "MaxLinearity";
        }

        public static string MeanErrorAttr()
        {
            return "AverageError";
        }

        public static string MeanHysteresisAttr()
        {
            return "AverageHysteresis";
        }

        public static string MeanLinearityAttr()
        {
            return "AverageLinearity";
        }

        public static string MinErrorAttr()
        {
            return "MinError";
        }

        public static string MinHysteresisAttr()
        {
            return "MinHysteresis";
        }

        public static string MinLinearityAttr()
        {
            return "MinLinearity";
        }

        /// <summary>
        /// A single hyphen, distinct from the "N/A" that NotApplicableValue returns.
        /// </summary>
        public static string NotACornerValue()
        {
            return "-";
        }

        public static string NotApplicableValue()
        {
            return "N/A";
        }

        public static string SignatureTestXPath()
        {
            // Like CorrectedTestXPath, a bare name resolved from the current node;
            // SignatureConstant.SIG_StepTestNodeList also ends in Points but starts from the
            // document root.
            return "Points";
        }

        public static string StepSignalType()
        {
            return "IsUp";
        }

        public static string TopTest()
        {
            return "StopSignal";
        }

        public static string UpSignalType()
        {
            // Lowercase like DownSignalType's "false"; bool.ToString() gives "True" instead.
            return "true";
        }

        public static string ZeroAttr()
        {
            return "zero";
        }

    }
}
