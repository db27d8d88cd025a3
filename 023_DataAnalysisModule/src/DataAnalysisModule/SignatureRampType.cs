namespace DataAnalysisModule
{
    /// <summary>
    /// Ramp type names written into the settings of imported ramp tests.
    /// </summary>
    public static class SignatureRampType
    {
        public const string Gradual = "Gradual";
    }
}
