namespace ValveReportLibs.Models
{
    /// <summary>
    /// One layout block. GroupType picks which members apply: FieldArray, Axis and SeriesData for
    /// chart, and TableHeaders, RowContent, Alignments, I18nKeyArray and Styles for table.
    /// </summary>
    public class ReportField
    {
        /// <summary>
        /// 表格ID
        /// </summary>
        public int GroupId { get; set; }
        /// <summary>
        /// 表格类型：table,chart
        /// </summary>
        public string? GroupType { get; set; }
        /// <summary>
        /// 表格中文标题
        /// </summary>
        public string? GroupName { get; set; }
        /// <summary>
        /// 表格I18nKey
        /// </summary>
        public string? I18nKey { get; set; }
        /// <summary>
        /// 字段数组
        /// </summary>
        public List<string>? FieldArray { get; set; }
        /// <summary>
        /// 坐标XY名称对象
        /// </summary>
        public ChartAxisNames? Axis { get; set; }
        /// <summary>
        /// 曲线数据List
        /// </summary>
        public List<ChartSeriesData>? SeriesData { get; set; }

        /// <summary>
        /// 表格表头
        /// </summary>
        public List<string>? TableHeaders { get; set; }
        /// <summary>
        /// 表格内容
        /// </summary>
        public List<string>? RowContent { get; set; }
        /// <summary>
        /// 表格内文字对齐方式
        /// </summary>
        public List<string>? Alignments { get; set; }
        /// <summary>
        /// 表格表头国际化数组
        /// </summary>
        public List<string>? I18nKeyArray { get; set; }
        /// <summary>
        /// 表格文本样式数组
        /// </summary>
        public List<TextStyle>? Styles { get; set; }
    }

    /// <summary>
    /// 表格文本样式
    /// </summary>
    public class TextStyle
    {
        /// <summary>
        /// 表格字体颜色
        /// </summary>
        public string? Color { get; set; }
        /// <summary>
        /// 表格字体大小
        /// </summary>
        public int? Size { get; set; }
        /// <summary>
        ///表格字体是否加粗
        /// </summary>
        public bool? Bold { get; set; }
        /// <summary>
        ///表格内容是否换行
        /// </summary>
        public bool? Wrap { get; set; }
        /// <summary>
        ///表格文字对齐方式 left,center,right
        /// </summary>
        public string? Alignment { get; set; }
        /// <summary>
        /// 表格单元格填充，用于设置表格单元格边框距离内容距离。
        /// </summary>
        public string? Padding { get; set; }

        /// <summary>
        /// 表格X坐标
        /// </summary>
        public int? LocX { get; set; }
        /// <summary>
        /// 表格宽度
        /// </summary>
        public int ?Width { get; set; }
    }

    /// <summary>
    /// 图表坐标与名称对应实体
    /// </summary>
    public class ChartAxisNames
    {
        /// <summary>
        /// 主X坐标轴名称(中文)
        /// </summary>
        public string? AxisX1Name { get; set; }
        /// <summary>
        /// 主Y坐标轴名称(中文)
        /// </summary>
        public string? AxisY1Name { get; set; }
        /// <summary>
        /// 辅X坐标轴名称(中文)
        /// </summary>
        public string? AxisX2Name { get; set; }
        /// <summary>
        /// 辅Y坐标轴名称(中文)
        /// </summary>
        public string? AxisY2Name { get; set; }
        /// <summary>
        /// 主X坐标轴名称国际化Key
        /// </summary>
        public string? AxisX1I18nKey { get; set; }
        /// <summary>
        /// 主Y坐标轴名称国际化Key
        /// </summary>
        public string? AxisY1I18nKey { get; set; }
        /// <summary>
        /// 辅X坐标轴名称国际化Key
        /// </summary>
        public string? AxisX2I18nKey { get; set; }
        /// <summary>
        /// 辅Y坐标轴名称国际化Key
        /// </summary>
        public string? AxisY2I18nKey { get; set; }
        /// <summary>
        /// 图例方向，用- -分割，默认值top- - center
        /// </summary>
        public string? AxisRange { get; set; }
    }
    /// <summary>
    /// 图表曲线数据
    /// </summary>
    public class ChartSeriesData
    {
        /// <summary>
        /// 主或者辅X-Axis
        /// </summary>
        public string? AxisX { get; set; }
        /// <summary>
        /// 主或者辅Y-Axis
        /// </summary>
        public string? AxisY { get; set; }
        /// <summary>
        /// 数据集
        /// </summary>
        public string? Points { get; set; }
        /// <summary>
        /// 曲线名称
        /// </summary>
        public string? SeriesName { get; set; }
        /// <summary>
        /// 国际化I18nKey
        /// </summary>
        public string? I18nKey { get; set; }
        /// <summary>
        /// 折线颜色值
        /// </summary>
        public string? Color { get; set; }
    }

    /// <summary>
    /// 图表曲线关联X,Y数据点
    /// </summary>
    public class ChartSeriesPoint
    {
        /// <summary>x轴数值(text)</summary>
        public double x { get; set; }
        /// <summary>y轴数值(value)</summary>
        public double y { get; set; }
    }

    /// <summary>
    /// 时间类型数据做X点的关联类
    /// </summary>
    public class ChartTimeSeriesPoint
    {
        /// <summary>x轴数值(text)</summary>
        public DateTime x { get; set; }
        /// <summary>y轴数值(value)</summary>
        public double y { get; set; }
    }

    /// <summary>
    /// 图表曲线配置类
    /// </summary>
    public class ChartSeriesCfg
    {
        /// <summary>x坐标轴Id(0为主坐标，1为副坐标)</summary>
        public int AxisX { get; set; }
        /// <summary>y坐标轴Id(0为主坐坐标，1为副坐标)</summary>
        public int AxisY { get; set; }
        /// <summary>数据名称中文</summary>
        public string? SeriesName { get; set; }
    }
}
