using System.Collections.Generic;
using System.Drawing;
using ValveReportLibs.Models;
using ValveReportLibs.Utils;

namespace ValveReportLibs.ReportTemplates;

#if WINRT
[WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.Interop.IBindableIterable")]
[WinRT.WinRTExposedTypeAttribute(typeof(WinRT.ValveReportLibsVtableClasses.ValveReportLibs_ReportTemplates_Group4SubReportWinRTTypeDetails))]
#endif
public class GroupChartSubReport : DevExpress.XtraReports.UI.XtraReport {
    public int? _seriesCount { get; set; } // 图表的数量
    public ChartAxisNames _chartAxisNames { get; set; } // 图表的各个坐标系名称，用于填写坐标系
    public List<ChartSeriesCfg> _chartSeriesCfgs { get; set; } // 图表的各个序列配置参数,用于填写序列数据
    /// <summary>
    /// Nothing in this class fills this list. It must hold the curves before the detail band
    /// prints.
    /// </summary>
    public List<ChartSeriesData> _chartSeriesDatas { get; set; } // 图表的各个序列数据，用于填写序列数据

    /// <summary>
    /// 先切分成数组，遍历切分出来的数组，每遇到两个一对，就创建一个point对象，根据个数来填充
    /// </summary>
    private List<List<ChartSeriesPoint>> _chartSeriesPointsList;

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
    private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
    private DevExpress.XtraReports.UI.DetailBand Detail;
    private DevExpress.XtraReports.Parameters.Parameter AxisX1Name;
    private DevExpress.XtraReports.Parameters.Parameter AxisY1Name;
    private DevExpress.XtraReports.Parameters.Parameter AxisX2Name;
    private DevExpress.XtraReports.Parameters.Parameter AxisY2Name;
    private DevExpress.XtraReports.UI.XRChart xrChart2;
    private DevExpress.XtraReports.Parameters.Parameter AxisRange;

    public GroupChartSubReport() {
        InitializeComponent();
        _seriesCount = 0;
        _chartAxisNames = new ChartAxisNames();
        _chartSeriesCfgs = new List<ChartSeriesCfg>();
        _chartSeriesPointsList = new List<List<ChartSeriesPoint>>();
        _chartSeriesDatas = new List<ChartSeriesData>();
    }

    /// <summary>
    /// GetChartData must run first, because AddSeriesToChart reads only the lists it builds.
    /// </summary>
    private void Detail_BeforePrint(object sender, System.ComponentModel.CancelEventArgs e) {
        GetChartData();
        AddSeriesToChart();
    }

    /// <summary>
    /// 获取图表数据，用于在BeforePrint中添加序列
    /// </summary>
    private void GetChartData() {
        // 获取图表坐标轴名称参数
        string AxisX1Name = "";
        string AxisY1Name = "";
        string AxisX2Name = "";
        string AxisY2Name = "";
        string AxisRange = "";

        // A parameter that is missing leaves its text as "", which later means no title, no
        // secondary axis, or no fixed range.
        if (Parameters.Count > 0) {
            if (Parameters["AxisX1Name"] != null) {
                AxisX1Name = Parameters["AxisX1Name"].Value.ToString();
            }

            if (Parameters["AxisY1Name"] != null) {
                AxisY1Name = Parameters["AxisY1Name"].Value.ToString();
            }

            if (Parameters["AxisX2Name"] != null) {
                AxisX2Name = Parameters["AxisX2Name"].Value.ToString();
            }

            if (Parameters["AxisY2Name"] != null) {
                AxisY2Name = Parameters["AxisY2Name"].Value.ToString();
            }

            if (Parameters["AxisRange"] != null) {
                AxisRange = Parameters["AxisRange"].Value.ToString();
            }
        }

        // 图表的坐标系
        _chartAxisNames.AxisX1Name = AxisX1Name;
        _chartAxisNames.AxisY1Name = AxisY1Name;
        _chartAxisNames.AxisX2Name = AxisX2Name;
        _chartAxisNames.AxisY2Name = AxisY2Name;
        _chartAxisNames.AxisRange = AxisRange;

        // The lists are rebuilt on every print, so they are cleared first to keep entries from an
        // earlier pass out.
        _chartSeriesCfgs.Clear();
        _chartSeriesPointsList.Clear();

        _seriesCount = 0;
        if (_chartSeriesDatas != null && _chartSeriesDatas.Count > 0) {
            _seriesCount = _chartSeriesDatas.Count;

            // 把图表拆分成多个序列，得到每个序列的point点的数量

            foreach (var ser in _chartSeriesDatas) {
                var serCfg = new ChartSeriesCfg();
                var serPointList = new List<ChartSeriesPoint>();

                // The config and point list are added before being filled, so index i in both
                // lists always matches _chartSeriesDatas[i].
                _chartSeriesCfgs.Add(serCfg);
                _chartSeriesPointsList.Add(serPointList);

                // 轴名称转化为 int 值
                // AxisX
                if (ser.AxisX == "X2") {
                    serCfg.AxisX = 2;
                } else {
                    // 默认是 1
                    serCfg.AxisX = 1;
                }

                // AxisY
                if (ser.AxisY == "Y2") {
                    serCfg.AxisY = 2;
                } else {
                    // 默认是 1
                    serCfg.AxisY = 1;
                }

                serCfg.SeriesName = ser.SeriesName;

                if (ser.Points != null && ser.Points.Length > 0) {
                    // 点是以管道符隔开的 80|0|78|300|
                    string[] pointStrs = ser.Points.Split('|', StringSplitOptions.RemoveEmptyEntries);

                    ChartSeriesPoint? point = null;

                    // Pairs are read as X then Y. "80|0|78|300|" gives ["80","0","78","300"], so
                    // the points are (80,0) and (78,300). With an odd count, the last point gets
                    // only an X and its y is never set.
                    for (int i = 0; i < pointStrs.Length; i++) {
                        double v;

                        if ((i % 2) == 0) {
                            // 偶数位按X处理
                            point = new ChartSeriesPoint();
                            serPointList.Add(point);
                            v = Common.DoubleCultureParse(pointStrs[i]);
                            point.x = v;
                        } else {
                            // 奇数位按Y处理
                            if (point != null) {
                                v = Common.DoubleCultureParse(pointStrs[i]);
                                point.y = v;
                            }
                        }
                            
                    }
                }
            }
        }
    }


    // 按图表添加序列
    private void AddSeriesToChart() {
        // With no curves, the designer series is left as it is and no axis titles or ranges are
        // applied.
        if (_seriesCount <= 0) {
            return;
        }
        // 清除上一次打印留下的序列、副坐标轴和点，只保留设计器的第0个序列
        while (xrChart2.Series.Count > 1) {
            xrChart2.Series.Remove(xrChart2.Series[xrChart2.Series.Count - 1]);
        }
        xrChart2.Series[0].Points.Clear();
        if (xrChart2.Diagram is DevExpress.XtraCharts.XYDiagram oldDiagram) {
            oldDiagram.SecondaryAxesX.Clear();
            oldDiagram.SecondaryAxesY.Clear();
        }
        #region Series 图表
        // Series[0] is the designer-built series, so the first curve reuses it and every other
        // curve is appended after it. Series index i therefore matches data index i only while
        // that designer series is the sole one present here.
        var ser1 = xrChart2.Series[0];// 图表第0个默认为空序列，取出来用于添加真实序列

        ser1.Name = _chartSeriesCfgs[0].SeriesName;
        // Points are sorted by X, so "80|0|78|300" is drawn with 78 first, whatever the input
        // order.
        ser1.SeriesPointsSortingKey = DevExpress.XtraCharts.SeriesPointKey.Argument;
        ser1.SeriesPointsSorting = DevExpress.XtraCharts.SortingMode.Ascending;
        (ser1.View as DevExpress.XtraCharts.LineSeriesView).MarkerVisibility = DevExpress.Utils.DefaultBoolean.True;
        (ser1.View as DevExpress.XtraCharts.LineSeriesView).LineMarkerOptions.Size = 2;
        (ser1.View as DevExpress.XtraCharts.LineSeriesView).LineStyle.LineJoin = System.Drawing.Drawing2D.LineJoin.Bevel;
        (ser1.View as DevExpress.XtraCharts.LineSeriesView).LineMarkerOptions.Kind = DevExpress.XtraCharts.MarkerKind.Circle;
        // 颜色处理
        if (!string.IsNullOrEmpty(_chartSeriesDatas[0].Color)) {
            int argb = 0;

            // Color is a signed decimal ARGB integer, e.g. "-65536" (0xFFFF0000) is opaque red.
            // Hex text such as "#FF0000" fails to parse and leaves the default colour.
            if (int.TryParse(_chartSeriesDatas[0].Color, out argb)) {
                ser1.View.Color = Color.FromArgb(argb);
            }
        }
        ser1.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;


        #region 保存分坐标系
        if (xrChart2.Diagram is DevExpress.XtraCharts.XYDiagram diagram) {
            // 主坐标

            diagram.AxisX.Title.Text = _chartAxisNames.AxisX1Name;
            diagram.AxisY.Title.Text = _chartAxisNames.AxisY1Name;

            diagram.AxisX.GridLines.Visible = true; // 显示横轴网格线
            diagram.AxisY.GridLines.Visible = true; // 显示纵轴网格线
            diagram.AxisX.GridLines.Color = Color.LightGray;// 设置网格颜色
            diagram.AxisX.GridLines.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Solid;// 设置网格样式

            diagram.AxisX.QualitativeScaleOptions.AutoGrid = false;

            // X2 副坐标
            if (_chartAxisNames.AxisX2Name != null && _chartAxisNames.AxisX2Name.Length > 0) {
                DevExpress.XtraCharts.SecondaryAxisX xAxis1 = new DevExpress.XtraCharts.SecondaryAxisX();
                xAxis1.Alignment = DevExpress.XtraCharts.AxisAlignment.Near;
                xAxis1.Name = "Secondary AxisX 1";
                xAxis1.Title.DXFont = new DevExpress.Drawing.DXFont("Microsoft YaHei", 8F);
                xAxis1.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
                xAxis1.VisibleInPanesSerializable = "-1";
                xAxis1.MinorCount = 4;

                diagram.SecondaryAxesX.AddRange(new DevExpress.XtraCharts.SecondaryAxisX[] { xAxis1 });
                diagram.SecondaryAxesX[0].Title.Text = _chartAxisNames.AxisX2Name;
            }

            // Y2副坐标
            if (_chartAxisNames.AxisY2Name != null && _chartAxisNames.AxisY2Name.Length > 0) {
                DevExpress.XtraCharts.SecondaryAxisY yAxis1 = new DevExpress.XtraCharts.SecondaryAxisY();
                yAxis1.Name = "Secondary AxisY 1";
                yAxis1.Title.DXFont = new DevExpress.Drawing.DXFont("Microsoft YaHei", 8F);
                yAxis1.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
                yAxis1.VisibleInPanesSerializable = "-1";
                yAxis1.MinorCount = 4;

                diagram.SecondaryAxesY.AddRange(new DevExpress.XtraCharts.SecondaryAxisY[] { yAxis1 });
                diagram.SecondaryAxesY[0].Title.Text = _chartAxisNames.AxisY2Name;
            }

            // 第一个序列按配置使用主坐标或副坐标
            if (ser1.View is DevExpress.XtraCharts.XYDiagramSeriesViewBase view1) {
                if (_chartSeriesCfgs[0].AxisX == 2 && diagram.SecondaryAxesX.Count > 0) {
                    view1.AxisX = diagram.SecondaryAxesX[0];
                } else {
                    view1.AxisX = diagram.AxisX;
                }

                if (_chartSeriesCfgs[0].AxisY == 2 && diagram.SecondaryAxesY.Count > 0) {
                    view1.AxisY = diagram.SecondaryAxesY[0];
                } else {
                    view1.AxisY = diagram.AxisY;
                }
            }

            // 坐标轴的范围  "X1最小值|X1最大值|Y1最小值|Y1最大值|X2最小值|X2最大值|Y2最小值|Y2最大值"
            if (!string.IsNullOrEmpty(_chartAxisNames.AxisRange)) {
                // This split keeps empty fields so each value stays in its slot. An empty slot
                // leaves that bound automatic. For example, "0|100|||0|50||" fixes X1 to 0..100
                // and X2 to 0..50.
                var ptStrs = _chartAxisNames.AxisRange.Split("|");

                // Any count other than exactly 8 fields ignores the whole range string.
                if (ptStrs.Length == 8) {

                    double val = 0;

                    for (int i = 0; i < ptStrs.Length; i++) {

                        if (!string.IsNullOrEmpty(ptStrs[i])) {
                            switch (i) {
                                case 0:
                                    val = Common.FloatCultureParse(ptStrs[i]);
                                    // Setting both the visual and whole range makes the printed
                                    // span equal the given bounds.
                                    diagram.AxisX.VisualRange.MinValue = (float)val;
                                    diagram.AxisX.WholeRange.MinValue = (float)val;
                                    break;
                                case 1:
                                    val = Common.FloatCultureParse(ptStrs[i]);
                                    diagram.AxisX.VisualRange.MaxValue = (float)val;
                                    diagram.AxisX.WholeRange.MaxValue = (float)val;
                                    break;
                                case 2:
                                    val = Common.FloatCultureParse(ptStrs[i]);
                                    diagram.AxisY.VisualRange.MinValue = (float)val;
                                    diagram.AxisY.WholeRange.MinValue = (float)val;
                                    break;
                                case 3:
                                    val = Common.FloatCultureParse(ptStrs[i]);
                                    diagram.AxisY.VisualRange.MaxValue = (float)val;
                                    diagram.AxisY.WholeRange.MaxValue = (float)val;
                                    break;
                                case 4:

                                    // The X2 and Y2 bounds apply only when that secondary axis was
                                    // created above, which is why the ranges are set after the
                                    // axes.
                                    if (diagram.SecondaryAxesX.Count > 0) {
                                        val = Common.FloatCultureParse(ptStrs[i]);
                                        diagram.SecondaryAxesX[0].VisualRange.MinValue = (float)val;
                                        diagram.SecondaryAxesX[0].WholeRange.MinValue = (float)val;
                                    }

                                    break;
                                case 5:

                                    if (diagram.SecondaryAxesX.Count > 0) {
                                        val = Common.FloatCultureParse(ptStrs[i]);
                                        diagram.SecondaryAxesX[0].VisualRange.MaxValue = (float)val;
                                        diagram.SecondaryAxesX[0].WholeRange.MaxValue = (float)val;
                                    }

                                    break;
                                case 6:
                                    if (diagram.SecondaryAxesY.Count > 0) {
                                        val = Common.FloatCultureParse(ptStrs[i]);
                                        diagram.SecondaryAxesY[0].VisualRange.MinValue = (float)val;
                                        diagram.SecondaryAxesY[0].WholeRange.MinValue = (float)val;
                                    }

                                    break;
                                case 7:
                                    if (diagram.SecondaryAxesY.Count > 0) {
                                        val = Common.FloatCultureParse(ptStrs[i]);
                                        diagram.SecondaryAxesY[0].VisualRange.MaxValue = (float)val;
                                        diagram.SecondaryAxesY[0].WholeRange.MaxValue = (float)val;
                                    }

                                    break;
                            }
                        }
                    }
                }
            }
        }

        #endregion

        

        // 添加其余序列
        for (int i = 1; i < _seriesCount; i++) {
            var series = new DevExpress.XtraCharts.Series();
            var samplelview = new DevExpress.XtraCharts.ScatterLineSeriesView();

            series.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series.ValueScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;

            series.Name = _chartSeriesCfgs[i].SeriesName;
            series.SeriesPointsSortingKey = DevExpress.XtraCharts.SeriesPointKey.Argument;
            series.SeriesPointsSorting = DevExpress.XtraCharts.SortingMode.Ascending;
            samplelview.LineStyle.LineJoin = System.Drawing.Drawing2D.LineJoin.Bevel;
            samplelview.LineStyle.Thickness = 1;
            samplelview.MarkerVisibility = DevExpress.Utils.DefaultBoolean.True;
            samplelview.LineMarkerOptions.Size = 2;

            // 颜色处理
            if (!string.IsNullOrEmpty(_chartSeriesDatas[i].Color)) {
                int argb = 0;

                if (int.TryParse(_chartSeriesDatas[i].Color, out argb)) {
                    samplelview.Color = Color.FromArgb(argb);
                }
            }

            samplelview.AggregateFunction = DevExpress.XtraCharts.SeriesAggregateFunction.None;

            if (_chartSeriesCfgs[i].AxisX == 2 && !string.IsNullOrEmpty(_chartAxisNames.AxisX2Name)) {
                // 副坐标轴
                samplelview.AxisXName = "Secondary AxisX 1";
                if (xrChart2.Diagram is DevExpress.XtraCharts.XYDiagram xyDiagram) {
                    samplelview.AxisX = xyDiagram.SecondaryAxesX[0];
                }
            }

            if (_chartSeriesCfgs[i].AxisY == 2 && !string.IsNullOrEmpty(_chartAxisNames.AxisY2Name)) {
                // 副坐标轴
                samplelview.AxisYName = "Secondary AxisY 1";
                if (xrChart2.Diagram is DevExpress.XtraCharts.XYDiagram xyDiagram) {
                    samplelview.AxisY = xyDiagram.SecondaryAxesY[0];
                }
            }

            samplelview.LineStyle.Thickness = 1;
            series.View = samplelview;
            series.Visible = true;

            xrChart2.Series.AddRange(new DevExpress.XtraCharts.Series[] {
                series
            });
        }

        // _chartSeriesPointsList 中数据需要填到图表中

        // 每个list都是一个序列
        if (_chartSeriesPointsList.Count >= _seriesCount) {
            for (int i = 0; i < _seriesCount; i++) {
                var ptList = _chartSeriesPointsList[i];
                var ser = xrChart2.Series[i];

                foreach (var pt in ptList) {
                    ser.Points.AddPoint(pt.x, pt.y);
                }
            }
        }

        #endregion
    }

    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
        DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
        DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView1 = new DevExpress.XtraCharts.ScatterLineSeriesView();
        DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
        this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
        this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
        this.Detail = new DevExpress.XtraReports.UI.DetailBand();
        this.xrChart2 = new DevExpress.XtraReports.UI.XRChart();
        this.AxisX1Name = new DevExpress.XtraReports.Parameters.Parameter();
        this.AxisY1Name = new DevExpress.XtraReports.Parameters.Parameter();
        this.AxisX2Name = new DevExpress.XtraReports.Parameters.Parameter();
        this.AxisY2Name = new DevExpress.XtraReports.Parameters.Parameter();
        this.AxisRange = new DevExpress.XtraReports.Parameters.Parameter();
        ((System.ComponentModel.ISupportInitialize)(this.xrChart2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        // 
        // TopMargin
        // 
        this.TopMargin.HeightF = 0F;
        this.TopMargin.Name = "TopMargin";
        // 
        // BottomMargin
        // 
        this.BottomMargin.HeightF = 0F;
        this.BottomMargin.Name = "BottomMargin";
        // 
        // Detail
        // 
        this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrChart2});
        this.Detail.HeightF = 562.2223F;
        this.Detail.Name = "Detail";
        this.Detail.SnapLinePadding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
        this.Detail.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.Detail_BeforePrint);
        // 
        // xrChart2
        // 
        this.xrChart2.BorderColor = System.Drawing.Color.Black;
        this.xrChart2.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xyDiagram1.AxisX.Label.DXFont = new DevExpress.Drawing.DXFont("Microsoft YaHei", 8F);
        xyDiagram1.AxisX.Tickmarks.CrossAxis = true;
        xyDiagram1.AxisX.Tickmarks.Length = 10;
        xyDiagram1.AxisX.Tickmarks.MinorLength = 1;
        xyDiagram1.AxisX.Title.DXFont = new DevExpress.Drawing.DXFont("Microsoft YaHei", 8F);
        xyDiagram1.AxisX.Title.Text = "X-value";
        xyDiagram1.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
        xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
        xyDiagram1.AxisY.MinorCount = 4;
        xyDiagram1.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Microsoft YaHei", 8F);
        xyDiagram1.AxisY.Title.Tag = "Y";
        xyDiagram1.AxisY.Title.Text = "Y-Value";
        xyDiagram1.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
        xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
        xyDiagram1.DefaultPane.EnableAxisXScrolling = DevExpress.Utils.DefaultBoolean.False;
        xyDiagram1.DefaultPane.EnableAxisXZooming = DevExpress.Utils.DefaultBoolean.False;
        xyDiagram1.DefaultPane.EnableAxisYScrolling = DevExpress.Utils.DefaultBoolean.False;
        xyDiagram1.DefaultPane.EnableAxisYZooming = DevExpress.Utils.DefaultBoolean.False;
        xyDiagram1.DefaultPane.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Hatch;
        xyDiagram1.Margins.Top = 0;
        xyDiagram1.PaneLayout.Direction = DevExpress.XtraCharts.PaneLayoutDirection.Horizontal;
        this.xrChart2.Diagram = xyDiagram1;
        this.xrChart2.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Empty;
        this.xrChart2.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
        this.xrChart2.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.TopOutside;
        this.xrChart2.Legend.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
        this.xrChart2.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
        this.xrChart2.Legend.DXFont = new DevExpress.Drawing.DXFont("Microsoft YaHei", 6F);
        this.xrChart2.Legend.LegendID = -1;
        this.xrChart2.Legend.Margins.Bottom = 0;
        this.xrChart2.Legend.Margins.Left = 0;
        this.xrChart2.Legend.Margins.Right = 0;
        this.xrChart2.Legend.Margins.Top = 0;
        this.xrChart2.Legend.MarkerOffset = 0;
        this.xrChart2.Legend.MarkerSize = new System.Drawing.Size(20, 10);
        this.xrChart2.Legend.TextOffset = 0;
        this.xrChart2.Legend.Title.DXFont = new DevExpress.Drawing.DXFont("Microsoft YaHei", 7F);
        this.xrChart2.Legend.VerticalIndent = 0;
        this.xrChart2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 9.999996F);
        this.xrChart2.Name = "xrChart2";
        this.xrChart2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
        series1.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
        series1.Name = "Series 1";
        series1.SeriesID = 0;
        scatterLineSeriesView1.LineStyle.Thickness = 1;
        scatterLineSeriesView1.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
        scatterLineSeriesView1.Shadow.Size = 1;
        series1.View = scatterLineSeriesView1;
        this.xrChart2.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series1};
        sideBySideBarSeriesLabel1.BackColor = System.Drawing.Color.White;
        this.xrChart2.SeriesTemplate.Label = sideBySideBarSeriesLabel1;
        this.xrChart2.SizeF = new System.Drawing.SizeF(792F, 540F);
        this.xrChart2.StylePriority.UseBorders = false;
        this.xrChart2.StylePriority.UsePadding = false;
        // 
        // AxisX1Name
        // 
        this.AxisX1Name.Description = "AxisX1Name";
        this.AxisX1Name.Name = "AxisX1Name";
        // 
        // AxisY1Name
        // 
        this.AxisY1Name.Description = "AxisY1Name";
        this.AxisY1Name.Name = "AxisY1Name";
        // 
        // AxisX2Name
        // 
        this.AxisX2Name.Description = "AxisX2Name";
        this.AxisX2Name.Name = "AxisX2Name";
        // 
        // AxisY2Name
        // 
        this.AxisY2Name.Description = "AxisY2Name";
        this.AxisY2Name.Name = "AxisY2Name";
        // 
        // AxisRange
        // 
        this.AxisRange.Description = "AxisRange";
        this.AxisRange.Name = "AxisRange";
        // 
        // GroupChartSubReport
        // 
        this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.BottomMargin,
            this.Detail});
        this.Font = new DevExpress.Drawing.DXFont("Microsoft YaHei", 7F);
        this.Margins = new DevExpress.Drawing.DXMargins(0F, 58F, 0F, 0F);
        this.ParameterPanelLayoutItems.AddRange(new DevExpress.XtraReports.Parameters.ParameterPanelLayoutItem[] {
            new DevExpress.XtraReports.Parameters.ParameterLayoutItem(this.AxisX1Name, DevExpress.XtraReports.Parameters.Orientation.Horizontal),
            new DevExpress.XtraReports.Parameters.ParameterLayoutItem(this.AxisY1Name, DevExpress.XtraReports.Parameters.Orientation.Horizontal),
            new DevExpress.XtraReports.Parameters.ParameterLayoutItem(this.AxisX2Name, DevExpress.XtraReports.Parameters.Orientation.Horizontal),
            new DevExpress.XtraReports.Parameters.ParameterLayoutItem(this.AxisY2Name, DevExpress.XtraReports.Parameters.Orientation.Horizontal)});
        this.Parameters.AddRange(new DevExpress.XtraReports.Parameters.Parameter[] {
            this.AxisX1Name,
            this.AxisY1Name,
            this.AxisX2Name,
            this.AxisY2Name,
            this.AxisRange});
        this.Version = "23.1";
        ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(scatterLineSeriesView1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.xrChart2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
    }
}
