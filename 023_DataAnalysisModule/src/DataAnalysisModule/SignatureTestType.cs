namespace DataAnalysisModule
{
    /// <summary>
    /// Constants of the signature data formats, worked out from their callers and the files the importers read.
    /// </summary>
    public static class SignatureTestType
    {
        public const string EXTENDED_SIGNATURE_TEST = ConversionUtil.SigType_Ext;
    }
}
