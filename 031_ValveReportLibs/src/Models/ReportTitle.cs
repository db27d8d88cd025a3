namespace ValveReportLibs.Models
{
    /// <summary>
    /// 报表标题类
    /// </summary>
    public class ReportTitle
    {
        /// <summary>
        /// 报表标题中文
        /// </summary>
        public string? Title { get; set; }
        /// <summary>
        /// 报表标题国际化ID
        /// </summary>
        public string? TitleI18nKey { get; set; }
        /// <summary>
        /// 副标题中文
        /// </summary>
        public string? SecondTitle { get; set; }
        /// <summary>
        /// 副标题国际化ID
        /// </summary>
        public string? SecondTitleI18nKey { get; set; }
    }
}
