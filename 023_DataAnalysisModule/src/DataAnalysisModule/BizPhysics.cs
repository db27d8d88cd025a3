namespace DataAnalysisModule
{
    /// <summary>
    /// Constants of the signature data formats, worked out from their callers and the files the importers read.
    /// </summary>
    public static class BizPhysics
    {
        public const string FORMAT_RESULT = "{0:F3}";
        public const string RESULT_AVERAGERERROR = "AverageError";
        public const string RESULT_CONTROLLABILITY = "Controllability";
        public const string RESULT_MAXOVERSHOOT = "MaxOverShoot";
        public const string RESULT_RESPONSERATE = "ResponseRate";
        public const string RESULT_T63 = "T63";
        public const string RESULT_T86 = "T86";
        public const string RESULT_TD = "Td";
        public const string RESULT_TEMPLE = "-";
        public const string SINGALE_END = "end";
        public const string SINGAL_SECOND_INTERY = "StepPoints";
        public const string SINGAL_START = "start";
        public const string STEP_Interval = "@interval";
        public const string STEP_VALUES = "Points";
    }
}
