namespace DataAnalysisModule
{
    /// <summary>
    /// Constants of the signature data formats, worked out from their callers and the files the importers read.
    /// </summary>
    public static class LocalStrings
    {
        public static string CheckedItemNumFormat()
        {
            return "{0} / {1}";
        }

    }
}
