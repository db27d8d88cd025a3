namespace DataAnalysisModule
{
    /// <summary>
    /// Constants of the signature data formats, worked out from their callers and the files the importers read.
    /// </summary>
    public static class Constant
    {
        public const string CultureName = "en-US";
        public const string DecimalSparator = ".";
    }
}
