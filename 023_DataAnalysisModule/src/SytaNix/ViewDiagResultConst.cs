/*
 * Every member is a const string, so its value is copied into each caller when that caller is
 * built; a changed text reaches another assembly only after that assembly is rebuilt.
 */
namespace SytaNix
{
    /// <summary>
    /// Texts of the chart control: menu tags and the default titles and axis labels, used where the host gives no translation.
    /// </summary>
    public static class ViewDiagResultConst
    {
        public const string PFCTest = "PFC Test";
        /// <summary>
        /// ShowAll and showAll, and ShowOnly and showOnly, hold the same text under names that
        /// differ only in case, so changing one leaves the other as it was.
        /// </summary>
        public const string ShowAll = "Show All";
        public const string ShowOnly = "Show Only";
        public const string extSigTest = "Ext Signature Test";
        public const string extSigTestGraphTitle = "Ext Signature Test Graph";
        public const string graphFooterText = "Graph Footer";
        /// <summary>
        /// A composite format pattern: string.Format with one argument puts it at {0}, so the
        /// argument "bar" gives " (bar)", leading space included.
        /// </summary>
        public const string graphYPressureLabelText = " ({0})";
        public const string pfcTestGraphTitle = "PFC Test Graph";
        public const string pfcTestXaxisLabelText = "Input (%)";
        public const string rampTest = "Ramp Test";
        public const string rampTestGraphTitle = "Ramp Test Graph";
        public const string rampTestXaxisLabelText = "Setpoint (%)";
        public const string showAll = "Show All";
        public const string showOnly = "Show Only";
        public const string stdSigTest = "Standard Signature Test";
        public const string stdSigTestGraphTitle = "Standard Signature Test Graph";
        public const string stdSigTestXaxisLabelText = "Actuator Pressure";
        public const string stepTest = "Step Test";
        public const string stepTestGraphTitle = "Step Test Graph";
        public const string stepTestXaxisLabelText = "Time (s)";
        public const string viewDiagResSecondTitleText = "View Diag Result Second Title";
        public const string yLabel = "Position (%)";
    }
}
