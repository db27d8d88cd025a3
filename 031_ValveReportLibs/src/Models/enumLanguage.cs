namespace ValveReportLibs.Models
{
    /// <summary>
    /// Report languages by Windows language ID, the values ResourceHelper switches on.
    /// </summary>
    public enum enumLanguage
    {
        /// <summary>English (United States), the language the request texts are written in.</summary>
        ENU = 1033
    }
}
