namespace SytaNix.Build
{
    /// <summary>
    /// Valve data of the FVP devices.
    /// </summary>
    public static class BuildValveDatas
    {
        /// <summary>
        /// The program id the FVP ramp calculation is run under.
        /// </summary>
        public const string m1StandUnit = "M1StandUnit";
    }
}
