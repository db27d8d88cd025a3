/*
 * Draws a point chart of one or more time-stamped value series, with optional secondary X and Y
 * axes, inside a report's detail band. Before the caller prints, it assigns `_chartSeriesDatas`,
 * and the report parameters supply the axis titles and an optional axis-range string. On each
 * print of the detail band, `GetChartData` parses that input into per-series settings and point
 * lists. `AddSeriesToChart` then rebuilds the chart's series and axes from those settings, and
 * `SetDataSource` binds each point list to the series at the same index. The three steps share the
 * `_seriesCount`, `_chartSeriesCfgs` and `_chartSeriesPointsList` state and must run in that
 * order.
 */
#nullable disable
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using ValveReportLibs.Models;
using ValveReportLibs.Utils;

namespace ValveReportLibs.ReportTemplates
{
    public class GroupOvdKpiChartSubReport : XtraReport
    {
        /// <summary>
        /// Number of series to draw. `GetChartData` resets it on every print, to 0 or to the count
        /// of `_chartSeriesDatas`, and both later steps loop up to it.
        /// </summary>
        public int? _seriesCount { get; set; }
        /// <summary>
        /// Axis titles and the raw axis-range string, copied from the report parameters by
        /// `GetChartData`; missing parameters become empty strings.
        /// </summary>
        public ChartAxisNames _chartAxisNames { get; set; }

        /// <summary>
        /// Per-series axis choice (1 = primary, 2 = secondary) and name. Index `i` here matches
        /// index `i` in `_chartSeriesDatas` and `_chartSeriesPointsList`.
        /// </summary>
        public List<ChartSeriesCfg> _chartSeriesCfgs { get; set; }

        /// <summary>
        /// Parsed points for each series, parallel to `_chartSeriesCfgs`; cleared and refilled on
        /// every print.
        /// </summary>
        private List<List<ChartTimeSeriesPoint>> _chartSeriesPointsList;

        /// <summary>
        /// Raw series input set by the caller: axis tags, name, color text and a pipe-separated
        /// point string per series.
        /// </summary>
        public List<ChartSeriesData> _chartSeriesDatas { get; set; }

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

        /// <summary>
        /// `InitializeComponent` must run first because it creates `xrChart2`, which
        /// `InitializeAxisXTimeScale` then configures.
        /// </summary>
        public GroupOvdKpiChartSubReport()
        {
            InitializeComponent();
            InitializeAxisXTimeScale();
            _seriesCount = 0;
            _chartAxisNames = new ChartAxisNames();
            _chartSeriesCfgs = new List<ChartSeriesCfg>();
            _chartSeriesPointsList = new List<List<ChartTimeSeriesPoint>>();
            _chartSeriesDatas = new List<ChartSeriesData>();
        }

        /// <summary>
        /// Sets the X date-time scale to second granularity, matching the seconds carried by the
        /// `dd-MM-yyyy HH:mm:ss` timestamps parsed below.
        /// </summary>
        private void InitializeAxisXTimeScale()
        {
            var diagram = xrChart2.Diagram as DevExpress.XtraCharts.XYDiagram;
            diagram.AxisX.DateTimeScaleOptions.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Second;
        }

        /// <summary>
        /// Runs each time the detail band prints. Swapping these calls breaks indexing:
        /// `SetDataSource` reads `xrChart2.Series[si]`, which exists only after `AddSeriesToChart`
        /// has built `_seriesCount` series from the settings `GetChartData` produced.
        /// </summary>
        private void Detail_BeforePrint(object sender, CancelEventArgs e)
        {
            GetChartData();
            AddSeriesToChart();
            SetDataSource();
        }

        /// <summary>
        /// Rebuilds the shared series state from parameters and `_chartSeriesDatas`. Clearing first
        /// keeps a repeated print from appending a second copy of every series.
        /// </summary>
        private void GetChartData()
        {
            string axisX1Name = "";
            string axisY1Name = "";
            string axisX2Name = "";
            string axisY2Name = "";
            string axisRangeStr = "";
            if (Parameters.Count > 0)
            {
                //主坐标轴和次坐标轴名称信息
                if (Parameters["AxisX1Name"] != null)
                {
                    axisX1Name = Parameters["AxisX1Name"].Value.ToString();
                }
                if (Parameters["AxisY1Name"] != null)
                {
                    axisY1Name = Parameters["AxisY1Name"].Value.ToString();
                }
                if (Parameters["AxisX2Name"] != null)
                {
                    axisX2Name = Parameters["AxisX2Name"].Value.ToString();
                }
                if (Parameters["AxisY2Name"] != null)
                {
                    axisY2Name = Parameters["AxisY2Name"].Value.ToString();
                }

                if (Parameters["AxisRange"] != null)
                {
                    axisRangeStr = Parameters["AxisRange"].Value.ToString();
                }

            }
            _chartAxisNames.AxisX1Name = axisX1Name;
            _chartAxisNames.AxisY1Name = axisY1Name;
            _chartAxisNames.AxisX2Name = axisX2Name;
            _chartAxisNames.AxisY2Name = axisY2Name;
            _chartAxisNames.AxisRange = axisRangeStr;

            _chartSeriesCfgs.Clear();
            _chartSeriesPointsList.Clear();
            // With an empty or null list the count is 0.
            _seriesCount = 0;
            // The null-conditional yields null for a null list, and `null > 0` is false, so a null
            // list is treated like an empty one.
            if (_chartSeriesDatas?.Count > 0)
            {
                _seriesCount = _chartSeriesDatas.Count;
                foreach (ChartSeriesData chartSeriesData in _chartSeriesDatas)
                {
                    ChartSeriesCfg seriesCfg = new ChartSeriesCfg();
                    List<ChartTimeSeriesPoint> seriesPoints = new List<ChartTimeSeriesPoint>();
                    _chartSeriesCfgs.Add(seriesCfg);
                    _chartSeriesPointsList.Add(seriesPoints);
                    // Only the exact text "X2" (or "Y2" below) selects a secondary axis; any other
                    // value, including null or lowercase, maps to the primary axis.
                    if (chartSeriesData.AxisX == "X2")
                    {
                        seriesCfg.AxisX = 2;
                    }
                    else
                    {
                        seriesCfg.AxisX = 1;
                    }
                    if (chartSeriesData.AxisY == "Y2")
                    {
                        seriesCfg.AxisY = 2;
                    }
                    else
                    {
                        seriesCfg.AxisY = 1;
                    }
                    seriesCfg.SeriesName = chartSeriesData.SeriesName;
                    if (chartSeriesData.Points?.Length > 0)
                    {
                        // Empty entries are dropped before pairing. An input like "t1|v1|t2|v2"
                        // gives two points, and a trailing time with no value still yields a point
                        // with y left at its default. Because blanks are removed first, an empty
                        // field shifts every later token by one position.
                        string[] strValues = chartSeriesData.Points.Split('|', StringSplitOptions.RemoveEmptyEntries);
                        //x坐标也就是time在奇数位置
                        //y轴坐标也就是KPI在偶数位置
                        ChartTimeSeriesPoint point = null;
                        for (int i = 0; i < strValues.Length; i++)
                        {
                            // Even indexes hold the timestamp and open a new point; odd indexes
                            // fill in that point's value. The null check covers an input whose
                            // first token is odd-positioned, which cannot happen after a fresh
                            // point list starts at index 0.
                            if (i % 2 == 0)
                            {
                                //开启下一个点的值
                                point = new ChartTimeSeriesPoint();
                                seriesPoints.Add(point);
                                var x = GetDateTimeFromString(strValues[i]);
                                point.x = x;
                            }
                            else if (point != null)
                            {
                                var y = Common.DoubleCultureParse(strValues[i]);
                                point.y = y;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Binds each parsed list to the chart series at the same index. Series 0 takes its "x"/"y"
        /// data members from the designer setup, and later series set them in `AddSeriesToChart`.
        /// The guard skips binding altogether if fewer point lists exist than `_seriesCount`.
        /// </summary>
        private void SetDataSource()
        {
            if (_chartSeriesPointsList.Count >= _seriesCount)
            {
                for (int si = 0; si < _seriesCount; si++)
                {
                    // Each series receives a fresh list holding the same point objects, rather
                    // than the shared list that `GetChartData` clears on the next print.
                    List<ChartTimeSeriesPoint> series = new List<ChartTimeSeriesPoint>();

                    //设置每条曲线的数据，曲线的数据需要根据x值升序排列
                    var cfgSeriesPoints = _chartSeriesPointsList[si];
                    var seriesReport = xrChart2.Series[si];
                    foreach (var cfgSeriesPoint in cfgSeriesPoints)
                    {
                        series.Add(cfgSeriesPoint);
                    }
                    //重新赋值
                    seriesReport.DataSource = series;
                }
            }
        }

        /// <summary>
        /// Reuses the designer's first series for series 0 and adds a new series for each further
        /// entry. Series 0 is styled in place, and the primary and secondary axes and axis ranges
        /// are also set up here.
        /// </summary>
        private void AddSeriesToChart()
        {

            // Series 1 and up are rebuilt on every print.
            while (xrChart2.Series.Count > 1)
            {
                xrChart2.Series.RemoveAt(xrChart2.Series.Count - 1);
            }

            // With no input data the designer's single series stays in the chart, and the axes
            // keep their previous titles and ranges.
            if (_seriesCount <= 0)
            {
                return;
            }
            //第一条曲线
            DevExpress.XtraCharts.MarkerKind[] markerKinds = {
                DevExpress.XtraCharts.MarkerKind.Circle,DevExpress.XtraCharts.MarkerKind.Square,
                DevExpress.XtraCharts.MarkerKind.Triangle,DevExpress.XtraCharts.MarkerKind.Diamond,
                DevExpress.XtraCharts.MarkerKind.Star, DevExpress.XtraCharts.MarkerKind.InvertedTriangle };
            // Series 0 always uses a circle marker. The `markerKinds` table only applies to the
            // series added in the loop further down.
            DevExpress.XtraCharts.Series s = xrChart2.Series[0];
            s.Name = _chartSeriesCfgs[0].SeriesName;
            s.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.DateTime;
            s.SeriesPointsSortingKey = DevExpress.XtraCharts.SeriesPointKey.Argument;
            s.SeriesPointsSorting = DevExpress.XtraCharts.SortingMode.Ascending;
            ((DevExpress.XtraCharts.PointSeriesView)(s.View)).PointMarkerOptions.Size = 4;
            ((DevExpress.XtraCharts.PointSeriesView)(s.View)).PointMarkerOptions.Kind = DevExpress.XtraCharts.MarkerKind.Circle;
            // The color text is a signed ARGB integer, for example "-65536" is 0xFFFF0000, an
            // opaque red. Text that does not parse leaves the view's current color.
            if (!string.IsNullOrEmpty(_chartSeriesDatas[0].Color))
            {
                //代表颜色是ARGB整数格式
                int colorInt = 0;
                if (int.TryParse(_chartSeriesDatas[0].Color, out colorInt))
                {
                    s.View.Color = System.Drawing.Color.FromArgb(colorInt);
                }
            }
            s.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;

            //Design。主次坐标轴
            var diagram = xrChart2.Diagram as DevExpress.XtraCharts.XYDiagram;
            if (diagram != null)
            {
                diagram.AxisX.Title.Text = _chartAxisNames.AxisX1Name;
                diagram.AxisY.Title.Text = _chartAxisNames.AxisY1Name;
                diagram.AxisX.GridLines.Visible = true;
                diagram.AxisY.GridLines.Visible = true;
                diagram.AxisX.GridLines.Color = System.Drawing.Color.LightGray;
                diagram.AxisX.GridLines.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Solid;
                diagram.AxisX.QualitativeScaleOptions.AutoGrid = false;

                //主次X坐标轴
                diagram.SecondaryAxesX.Clear();
                if (_chartAxisNames.AxisX2Name != null && _chartAxisNames.AxisX2Name.Length > 0)
                {
                    DevExpress.XtraCharts.SecondaryAxisX newAxisX = new DevExpress.XtraCharts.SecondaryAxisX();
                    newAxisX.Alignment = DevExpress.XtraCharts.AxisAlignment.Near;
                    // Later series find this axis by this exact name through `AxisXName`, so the
                    // two strings must stay equal.
                    newAxisX.Name = "Secondary AxisX 1";
                    newAxisX.Title.DXFont = new DevExpress.Drawing.DXFont("Microsoft YaHei", 8F);
                    newAxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
                    newAxisX.VisibleInPanesSerializable = "-1";
                    newAxisX.MinorCount = 4;
                    diagram.SecondaryAxesX.AddRange(new DevExpress.XtraCharts.SecondaryAxisX[] {newAxisX});
                    diagram.SecondaryAxesX[0].Title.Text = _chartAxisNames.AxisX2Name;
                }

                diagram.SecondaryAxesY.Clear();
                if (_chartAxisNames.AxisY2Name != null && _chartAxisNames.AxisY2Name.Length > 0)
                {
                    DevExpress.XtraCharts.SecondaryAxisY newAxisY = new DevExpress.XtraCharts.SecondaryAxisY();
                    // Must match the `AxisYName` string assigned to later series in the loop
                    // below.
                    newAxisY.Name = "Secondary AxisY 1";

                    newAxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Microsoft YaHei", 8F);
                    newAxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
                    newAxisY.VisibleInPanesSerializable = "-1";
                    newAxisY.MinorCount = 4;

                    diagram.SecondaryAxesY.AddRange(new DevExpress.XtraCharts.SecondaryAxisY[] {newAxisY});
                    diagram.SecondaryAxesY[0].Title.Text = _chartAxisNames.AxisY2Name;

                }

                DevExpress.XtraCharts.PointSeriesView view0 = (DevExpress.XtraCharts.PointSeriesView)(s.View);
                // Series 0 moves to the secondary axis only if it asked for it and that axis was
                // actually created above.
                if (_chartSeriesCfgs[0].AxisX == 2 && diagram.SecondaryAxesX.Count > 0)
                {
                    view0.AxisX = diagram.SecondaryAxesX[0];
                }
                else
                {
                    view0.AxisX = diagram.AxisX;
                }
                if (_chartSeriesCfgs[0].AxisY == 2 && diagram.SecondaryAxesY.Count > 0)
                {
                    view0.AxisY = diagram.SecondaryAxesY[0];
                }
                else
                {
                    view0.AxisY = diagram.AxisY;
                }

                //坐标轴范围设置|Xmin|Xmax|Ymin|Ymax|X2min|X2max|Y2min|Y2max|
                if (!string.IsNullOrEmpty(_chartAxisNames.AxisRange))
                {
                    // The string must split into exactly 8 fields, in the order X min, X max, Y
                    // min, Y max, X2 min, X2 max, Y2 min, Y2 max; any other count ignores the
                    // whole string. An empty field keeps that bound unchanged, so "||0|100||||"
                    // sets only the primary Y range to 0 through 100.
                    var strValues = _chartAxisNames.AxisRange.Split("|");
                    if (strValues.Length == 8)
                    {
                        float val = 0;
                        for (int i = 0; i < strValues.Length; i++)
                        {
                            if (!string.IsNullOrEmpty(strValues[i]))
                            {
                                if (i == 0)
                                {
                                    val = Common.FloatCultureParse(strValues[i]);
                                    //主坐标x轴最小值
                                    diagram.AxisX.VisualRange.MinValue = val;
                                    // Both the visual and the whole range get the bound, so the
                                    // shown window and the full axis extent agree.
                                    diagram.AxisX.WholeRange.MinValue = val;
                                }
                                else if (i == 1)
                                {
                                    val = Common.FloatCultureParse(strValues[i]);
                                    //主坐标x轴最大值
                                    diagram.AxisX.VisualRange.MaxValue = val;
                                    diagram.AxisX.WholeRange.MaxValue = val;
                                }
                                else if (i == 2)
                                {
                                    val = Common.FloatCultureParse(strValues[i]);
                                    //主坐标y轴最小值
                                    diagram.AxisY.VisualRange.MinValue = val;
                                    diagram.AxisY.WholeRange.MinValue = val;
                                }
                                else if (i == 3)
                                {
                                    val = Common.FloatCultureParse(strValues[i]);
                                    //主坐标y轴最大值
                                    diagram.AxisY.VisualRange.MaxValue = val;
                                    diagram.AxisY.WholeRange.MaxValue = val;
                                }
                                else if (i == 4)
                                {
                                    // Secondary bounds apply only when the secondary axis exists;
                                    // otherwise the field is skipped without being parsed.
                                    if (diagram.SecondaryAxesX.Count > 0)
                                    {
                                        val = Common.FloatCultureParse(strValues[i]);
                                        //次坐标X轴范围
                                        diagram.SecondaryAxesX[0].VisualRange.MinValue = val;
                                        diagram.SecondaryAxesX[0].WholeRange.MinValue = val;
                                    }
                                }
                                else if (i == 5)
                                {
                                    if (diagram.SecondaryAxesX.Count > 0)
                                    {
                                        val = Common.FloatCultureParse(strValues[i]);
                                        //次坐标X轴范围
                                        diagram.SecondaryAxesX[0].VisualRange.MaxValue = val;
                                        diagram.SecondaryAxesX[0].WholeRange.MaxValue = val;
                                    }
                                }
                                else if (i == 6)
                                {
                                    if (diagram.SecondaryAxesY.Count > 0)
                                    {
                                        val = Common.FloatCultureParse(strValues[i]);
                                        //次坐标Y轴范围
                                        diagram.SecondaryAxesY[0].VisualRange.MinValue = val;
                                        diagram.SecondaryAxesY[0].WholeRange.MinValue = val;
                                    }
                                }
                                else if (i == 7)
                                {
                                    if (diagram.SecondaryAxesY.Count > 0)
                                    {
                                        val = Common.FloatCultureParse(strValues[i]);
                                        //次坐标Y轴范围
                                        diagram.SecondaryAxesY[0].VisualRange.MaxValue = val;
                                        diagram.SecondaryAxesY[0].WholeRange.MaxValue = val;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //第二条或者更多条曲线
            for (int si = 1; si < _seriesCount; si++)
            {
                DevExpress.XtraCharts.Series series = new DevExpress.XtraCharts.Series();
                DevExpress.XtraCharts.PointSeriesView view = new DevExpress.XtraCharts.PointSeriesView();

                series.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.DateTime;
                series.ValueScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
                series.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
                series.Name = _chartSeriesCfgs[si].SeriesName;
                series.SeriesPointsSortingKey = DevExpress.XtraCharts.SeriesPointKey.Argument;
                series.SeriesPointsSorting = DevExpress.XtraCharts.SortingMode.Ascending;
                // These member names must match the properties of the point objects bound in
                // `SetDataSource`.
                series.ArgumentDataMember = "x";
                series.ValueDataMembersSerializable = "y";
                view.PointMarkerOptions.Kind = markerKinds[si % markerKinds.Length];
                view.PointMarkerOptions.Size = 4;
                if (!string.IsNullOrEmpty(_chartSeriesDatas[si].Color))
                {
                    //代表颜色是ARGB整数格式
                    int colorInt = 0;
                    if (int.TryParse(_chartSeriesDatas[si].Color, out colorInt))
                    {
                        view.Color = System.Drawing.Color.FromArgb(colorInt);
                    }
                }

                // Turning off aggregation keeps each point separate instead of merging points that
                // fall in the same time unit.
                view.AggregateFunction = DevExpress.XtraCharts.SeriesAggregateFunction.None;
                // This checks the axis name rather than the created axis, which amounts to the
                // same test because the secondary axis is created exactly when its name is
                // non-empty.
                if (_chartSeriesCfgs[si].AxisX == 2 && !string.IsNullOrEmpty(_chartAxisNames.AxisX2Name))
                {
                    //使用次X坐标轴
                    view.AxisXName = "Secondary AxisX 1";
                    var diagram1 = xrChart2.Diagram as DevExpress.XtraCharts.XYDiagram;
                    if (diagram1 != null)
                    {
                        view.AxisX = diagram1.SecondaryAxesX[0];
                    }
                }

                if (_chartSeriesCfgs[si].AxisY == 2 && !string.IsNullOrEmpty(_chartAxisNames.AxisY2Name))
                {
                    //使用次Y坐标轴
                    view.AxisYName = "Secondary AxisY 1";
                    var diagram1 = xrChart2.Diagram as DevExpress.XtraCharts.XYDiagram;
                    if (diagram1 != null)
                    {
                        view.AxisY = diagram1.SecondaryAxesY[0];
                    }
                }

                series.View = view;

                //10.添加Series
                series.Visible = true;
                // Series are appended in input order, so chart index `si` lines up with
                // `_chartSeriesPointsList[si]` in `SetDataSource`.
                xrChart2.Series.AddRange(new DevExpress.XtraCharts.Series[] { series });
            }
        }

        /// <summary>
        /// Parses one timestamp in the fixed `dd-MM-yyyy HH:mm:ss` invariant format. Empty or
        /// malformed text yields the current time, so such a point plots at print time.
        /// </summary>
        private DateTime GetDateTimeFromString(string strDateTime)
        {
            if (string.IsNullOrEmpty(strDateTime))
            {
                return DateTime.Now;
            }
            try
            {
                var dt = DateTime.ParseExact(strDateTime, "dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                return dt;
            }
            catch (FormatException)
            {
                Console.WriteLine("The date string is not in a recognized format.");
            }
            return DateTime.Now;
        }

        /// <summary>
        /// Releases designer-created components along with the report.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraCharts.XYDiagram xyDiagram2 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesView pointSeriesView2 = new DevExpress.XtraCharts.PointSeriesView();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel2 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            Detail = new DevExpress.XtraReports.UI.DetailBand();
            xrChart2 = new DevExpress.XtraReports.UI.XRChart();
            AxisX1Name = new DevExpress.XtraReports.Parameters.Parameter();
            AxisY1Name = new DevExpress.XtraReports.Parameters.Parameter();
            AxisX2Name = new DevExpress.XtraReports.Parameters.Parameter();
            AxisY2Name = new DevExpress.XtraReports.Parameters.Parameter();
            AxisRange = new DevExpress.XtraReports.Parameters.Parameter();
            ((System.ComponentModel.ISupportInitialize)(xrChart2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).BeginInit();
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
            this.Detail.HeightF = 482.2223F;
            this.Detail.Name = "Detail";
            this.Detail.SnapLinePadding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.Detail_BeforePrint);
            // 
            // xrChart2
            // 
            this.xrChart2.BorderColor = System.Drawing.Color.Black;
            this.xrChart2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xyDiagram2.AxisX.Label.DXFont = new DevExpress.Drawing.DXFont("Microsoft YaHei", 8F);
            xyDiagram2.AxisX.Tickmarks.CrossAxis = true;
            xyDiagram2.AxisX.Tickmarks.Length = 10;
            xyDiagram2.AxisX.Tickmarks.MinorLength = 1;
            xyDiagram2.AxisX.Title.DXFont = new DevExpress.Drawing.DXFont("Microsoft YaHei", 8F);
            xyDiagram2.AxisX.Title.Text = "X-value";
            xyDiagram2.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram2.AxisY.MinorCount = 4;
            xyDiagram2.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Microsoft YaHei", 8F);
            xyDiagram2.AxisY.Title.Tag = "Y";
            xyDiagram2.AxisY.Title.Text = "Y-Value";
            xyDiagram2.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram2.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram2.DefaultPane.EnableAxisXScrolling = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram2.DefaultPane.EnableAxisXZooming = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram2.DefaultPane.EnableAxisYScrolling = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram2.DefaultPane.EnableAxisYZooming = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram2.DefaultPane.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Hatch;
            xyDiagram2.Margins.Top = 0;
            xyDiagram2.PaneLayout.Direction = DevExpress.XtraCharts.PaneLayoutDirection.Horizontal;
            this.xrChart2.Diagram = xyDiagram2;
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
            series2.ArgumentDataMember = "x";
            series2.ValueDataMembersSerializable = "y";
            this.xrChart2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            series2.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            series2.Name = "Series 1";
            series2.SeriesID = 0;
            pointSeriesView2.Shadow.Size = 1;
            series2.View = pointSeriesView2;
            this.xrChart2.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series2};
            sideBySideBarSeriesLabel2.BackColor = System.Drawing.Color.White;
            this.xrChart2.SeriesTemplate.Label = sideBySideBarSeriesLabel2;
            this.xrChart2.SizeF = new System.Drawing.SizeF(792F, 480F);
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
            // GroupOvdKpiChartSubReport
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
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xrChart2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
