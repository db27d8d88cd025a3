namespace DataAnalysisModule.Properties
{
    /// <summary>
    /// Texts of the calculation: the CSV dump names and headers and the error message.
    /// </summary>
    internal static class Strings
    {
        public const string kLocalizationStringPhaseChart = "PhaseChart";
        public const string kLocalizationStringPhaseChartItemColumnHeaders = "Phase,Start,End,Friction";
        public const string kLocalizationStringPhaseSummaryItemColumnHeaders = "Phase,Average Friction,Max Friction,Min Friction";
        public const string kLocalizationStringPleaseInputValidPressure = "Please input a valid pressure.";
    }
}
