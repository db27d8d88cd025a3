/*
 * Turns caller-supplied series records into a date-time scatter-line chart each time the detail
 * band prints. Detail_BeforePrint runs three steps in a fixed order: GetChartData parses the
 * report parameters and each record's point string into _chartSeriesCfgs and
 * _chartSeriesPointsList; AddSeriesToChart rebuilds the chart's series and axes from those lists;
 * SetDataSource binds each point list to the series at the same index. The lists share one index
 * scheme: entry i of the configs, the point lists and _chartSeriesDatas all describe chart series
 * i. Series 0 is always the designer-created series; any others are rebuilt on every print.
 */
using DevExpress.XtraCharts;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using ValveReportLibs.Models;
using ValveReportLibs.Utils;

namespace ValveReportLibs.ReportTemplates
{
    public partial class GroupTimeChartSubReport : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Number of series to draw, reset by GetChartData to 0 or to the count of
        /// _chartSeriesDatas; AddSeriesToChart and SetDataSource loop up to this value.
        /// </summary>
        public int? _seriesCount { get; set; }
        /// <summary>
        /// Axis titles and the packed axis-range string, refilled from the report parameters on
        /// every print.
        /// </summary>
        public ChartAxisNames _chartAxisNames { get; set; }
        /// <summary>
        /// Per-series axis choice (1 or 2) and name, rebuilt from _chartSeriesDatas on every print
        /// and read by AddSeriesToChart by index.
        /// </summary>
        public List<ChartSeriesCfg> _chartSeriesCfgs { get; set; }

        /// <summary>
        /// Input set by the caller before printing; its Points, AxisX, AxisY, SeriesName and Color
        /// fields drive everything the chart shows.
        /// </summary>
        public List<ChartSeriesData> _chartSeriesDatas { get; set; }
        /// <summary>
        /// Parsed points for each series, parallel to _chartSeriesCfgs: entry i becomes the data
        /// source of chart series i.
        /// </summary>
        private List<List<ChartTimeSeriesPoint>> _chartSeriesPointsList = null;

        /// <summary>
        /// Order matters: InitializeComponent must run first because InitializeAxisXTimeScale reads
        /// the diagram it creates.
        /// </summary>
        public GroupTimeChartSubReport()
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
        /// Sets the primary X axis date-time measure unit to seconds, so timestamps are scaled at
        /// one-second granularity.
        /// </summary>
        private void InitializeAxisXTimeScale()
        {
            ((XYDiagram)xrChart2.Diagram).AxisX.DateTimeScaleOptions.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Second;
        }

        /// <summary>
        /// The three steps depend on each other: AddSeriesToChart needs the configs and count from
        /// GetChartData, and SetDataSource indexes xrChart2.Series, which exist only after
        /// AddSeriesToChart has added them.
        /// </summary>
        private void Detail_BeforePrint(object sender, CancelEventArgs e)
        {
            // 通过参数获取数据
            GetChartData();
            // 添加序列到Chart
            AddSeriesToChart();
            // 设置数据源
            SetDataSource();
        }

        /// <summary>
        /// Copies the report parameters into _chartAxisNames, then converts every series record
        /// into an axis config and a list of time-stamped points.
        /// </summary>
        private void GetChartData()
        {
            string axisX1Name = "";
            string axisY1Name = "";
            string axisX2Name = "";
            string axisY2Name = "";
            string axisRange = "";
            // Any parameter that is not defined leaves its value as an empty string, which later
            // means "no secondary axis" or "no explicit range".
            if (Parameters.Count > 0)
            {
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
                    axisRange = Parameters["AxisRange"].Value.ToString();
                }
            }

            _chartAxisNames.AxisX1Name = axisX1Name;
            _chartAxisNames.AxisY1Name = axisY1Name;
            _chartAxisNames.AxisX2Name = axisX2Name;
            _chartAxisNames.AxisY2Name = axisY2Name;
            _chartAxisNames.AxisRange = axisRange;

            // Clearing both lists keeps results from an earlier print from piling up, since
            // BeforePrint can fire more than once.
            _chartSeriesCfgs.Clear();
            _chartSeriesPointsList.Clear();

            // With no series data, _seriesCount is zero and both lists stay empty.
            _seriesCount = 0;
            if (_chartSeriesDatas?.Count > 0)
            {
                _seriesCount = _chartSeriesDatas.Count;
                foreach (var seriesData in _chartSeriesDatas)
                {
                    ChartSeriesCfg seriesCfg = new ChartSeriesCfg();
                    List<ChartTimeSeriesPoint> seriesPoints = new List<ChartTimeSeriesPoint>();

                    _chartSeriesCfgs.Add(seriesCfg);
                    _chartSeriesPointsList.Add(seriesPoints);

                    // Only the exact, case-sensitive text "X2" selects the secondary X axis; any
                    // other value, null included, gives axis 1. Y works the same way with "Y2".
                    if (seriesData.AxisX == "X2")
                    {
                        seriesCfg.AxisX = 2;
                    }
                    else
                    {
                        seriesCfg.AxisX = 1;
                    }

                    if (seriesData.AxisY == "Y2")
                    {
                        seriesCfg.AxisY = 2;
                    }
                    else
                    {
                        seriesCfg.AxisY = 1;
                    }

                    seriesCfg.SeriesName = seriesData.SeriesName;

                    // The config is already added, so a series with null or empty Points still
                    // takes its slot and is drawn with no points.
                    if (seriesData.Points?.Length > 0)
                    {
                        // Points alternate time and value, separated by '|'. For "T1|1.5|T2|2.0"
                        // the entries at indices 0 and 2 are timestamps that each start a new
                        // point, and 1.5 and 2.0 fill that point's value. Empty entries are
                        // dropped before pairing, so "T1||1.5" still pairs T1 with 1.5.
                        string[] strPoints = seriesData.Points.Split('|', StringSplitOptions.RemoveEmptyEntries);
                        ChartTimeSeriesPoint chartSeriesPoint = null;
                        // The local named y holds the timestamp and is stored in the point's x
                        // member; x holds the number and goes to y, matching the series' argument
                        // member "x" and value member "y".
                        double x = 0.0; DateTime y = DateTime.Now;
                        for (int i = 0; i < strPoints.Length; i++)
                        {
                            // Even index: a new point is created and added immediately, so a
                            // trailing timestamp with no value after it still becomes a point,
                            // with no value assigned.
                            if (i % 2 == 0)
                            {
                                chartSeriesPoint = new ChartTimeSeriesPoint();
                                seriesPoints.Add(chartSeriesPoint);
                                y = GetDateTimeFromString(strPoints[i]);
                                chartSeriesPoint.x = y;
                            }
                            else
                            {
                                // The null check only matters before the first point exists; with
                                // empty entries removed, index 1 always follows a point created at
                                // index 0.
                                if (chartSeriesPoint != null)
                                {
                                    x = Common.DoubleCultureParse(strPoints[i]);
                                    chartSeriesPoint.y = x;
                                }
                            }
                        }
                    }
                }
            }
        }

        #region SetDataSource
        /// <summary>
        /// Gives each chart series its own copy of its point list; index i of
        /// _chartSeriesPointsList feeds xrChart2.Series[i].
        /// </summary>
        private void SetDataSource()
        {
            // Skips binding entirely unless there is a point list for every counted series; with a
            // count of 0 the loop does nothing.
            if (_chartSeriesPointsList.Count >= _seriesCount)
            {
                for (int i = 0; i < _seriesCount; i++)
                {
                    List<ChartTimeSeriesPoint> datas = new List<ChartTimeSeriesPoint>();
                    var seriesPints = _chartSeriesPointsList[i];
                    // Relies on AddSeriesToChart having created exactly _seriesCount series, with
                    // series 0 being the designer series.
                    var curSeries = xrChart2.Series[i];
                    foreach (var item in seriesPints)
                    {
                        datas.Add(item);
                    }
                    // Assigning a new list copy means a later Clear in GetChartData does not empty
                    // the data this series is bound to.
                    curSeries.DataSource = datas;
                }
            }
        }
        #endregion

        #region 添加序列到Chart
        /// <summary>
        /// Resets the chart to its single designer series, restyles it from config 0, rebuilds the
        /// secondary axes and axis ranges, then appends one new series for each remaining config.
        /// </summary>
        private void AddSeriesToChart()
        {
            // Marker shapes for the added series, chosen by index modulo 6: series 1 gets Square,
            // series 5 InvertedTriangle, series 6 wraps to Circle. Series 0 sets Circle itself.
            MarkerKind[] markers = new MarkerKind[] { MarkerKind.Circle, MarkerKind.Square, MarkerKind.Triangle, MarkerKind.Diamond, MarkerKind.Star, MarkerKind.InvertedTriangle };
            // Removes every series but the first from the last print, so repeated prints do not
            // duplicate series.
            while (xrChart2.Series.Count > 1)
            {
                xrChart2.Series.Remove(xrChart2.Series[xrChart2.Series.Count - 1]);
            }
            // With no series data the designer series stays as it is, and the axes and ranges are
            // left untouched.
            if (_seriesCount <= 0)
            {
                // 直接返回，不添加
                return;
            }
            else
            {
                // The first series reuses the designer series, which is already bound to members
                // "x" and "y".
                Series series1 = xrChart2.Series[0];
                // Indexing [0] is valid here because a count above 0 means GetChartData added at
                // least one config.
                series1.Name = _chartSeriesCfgs[0].SeriesName;
                // Specify the sorting mode for the series point data.
                series1.ArgumentScaleType = ScaleType.DateTime;
                // Sorting by argument lets the line join points in time order even when the Points
                // string lists them out of order.
                series1.SeriesPointsSortingKey = SeriesPointKey.Argument;
                series1.SeriesPointsSorting = SortingMode.Ascending;
                // Marker
                ((ScatterLineSeriesView)series1.View).MarkerVisibility = DevExpress.Utils.DefaultBoolean.True;
                ((SimpleMarker)((ScatterLineSeriesView)series1.View).LineMarkerOptions).Size = 4;
                ((ScatterLineSeriesView)series1.View).LineStyle.LineJoin = System.Drawing.Drawing2D.LineJoin.Bevel;
                ((MarkerBase)((ScatterLineSeriesView)series1.View).LineMarkerOptions).Kind = MarkerKind.Circle;
                ((ScatterLineSeriesView)series1.View).LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dash;
                ((ScatterLineSeriesView)series1.View).LineStyle.Thickness = 1;

                // V1.1.2.3 设置颜色
                if (!string.IsNullOrEmpty(_chartSeriesDatas[0].Color))
                {
                    int clr = 0;
                    // Color must be a signed 32-bit ARGB integer, for example "-65536"
                    // (0xFFFF0000) gives opaque red. Text that is not an integer leaves the
                    // default palette color.
                    if (Int32.TryParse(_chartSeriesDatas[0].Color, out clr))
                    {
                        series1.View.Color = Color.FromArgb(clr);
                    }
                }

                series1.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;

                // 设置XYDiagram
                XYDiagram xyDiagram = xrChart2.Diagram as XYDiagram;
                if (xyDiagram != null)
                {
                    // The primary axis titles come from the AxisX1Name and AxisY1Name parameters
                    // and may be empty strings.
                    xyDiagram.AxisX.Title.Text = _chartAxisNames.AxisX1Name;
                    xyDiagram.AxisY.Title.Text = _chartAxisNames.AxisY1Name;
                    xyDiagram.AxisX.GridLines.Visible = true;
                    xyDiagram.AxisY.GridLines.Visible = true;
                    xyDiagram.AxisX.GridLines.Color = Color.LightGray;
                    xyDiagram.AxisX.GridLines.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Solid;
                    xyDiagram.AxisX.QualitativeScaleOptions.AutoGrid = false;
                    // Secondary axes are dropped and recreated on every print, so an axis whose
                    // name parameter becomes empty disappears.
                    xyDiagram.SecondaryAxesX.Clear();
                    xyDiagram.SecondaryAxesY.Clear();

                    // A secondary X axis exists only when AxisX2Name is non-empty; every later
                    // check for "X2" depends on this.
                    if (_chartAxisNames.AxisX2Name != null && _chartAxisNames.AxisX2Name.Length > 0)
                    {
                        SecondaryAxisX secondaryAxisX = new SecondaryAxisX();
                        secondaryAxisX.Alignment = AxisAlignment.Near;
                        // Later series find this axis through AxisXName, so this name and the one
                        // assigned in the loop below must stay identical.
                        secondaryAxisX.Name = "Secondary AxisX 1";
                        secondaryAxisX.Title.DXFont = new DevExpress.Drawing.DXFont("Microsoft YaHei", 8F);
                        secondaryAxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
                        secondaryAxisX.VisibleInPanesSerializable = "-1";
                        secondaryAxisX.MinorCount = 4;
                        xyDiagram.SecondaryAxesX.AddRange(new DevExpress.XtraCharts.SecondaryAxisX[] { secondaryAxisX });
                        xyDiagram.SecondaryAxesX[0].Title.Text = _chartAxisNames.AxisX2Name;
                    }

                    // Same rule for Y: the secondary Y axis is created only when AxisY2Name is
                    // non-empty, named to match the later AxisYName lookup.
                    if (_chartAxisNames.AxisY2Name != null && _chartAxisNames.AxisY2Name.Length > 0)
                    {
                        SecondaryAxisY secondaryAxisY = new SecondaryAxisY();
                        secondaryAxisY.Name = "Secondary AxisY 1";
                        secondaryAxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Microsoft YaHei", 8F);
                        secondaryAxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
                        secondaryAxisY.VisibleInPanesSerializable = "-1";
                        secondaryAxisY.MinorCount = 4;
                        xyDiagram.SecondaryAxesY.AddRange(new DevExpress.XtraCharts.SecondaryAxisY[] { secondaryAxisY });
                        xyDiagram.SecondaryAxesY[0].Title.Text = _chartAxisNames.AxisY2Name;
                    }

                    // The first series follows its configured axes when that secondary axis exists.
                    if (_chartSeriesCfgs[0].AxisX == 2 && xyDiagram.SecondaryAxesX.Count > 0)
                    {
                        ((ScatterLineSeriesView)series1.View).AxisX = xyDiagram.SecondaryAxesX[0];
                    }
                    else
                    {
                        ((ScatterLineSeriesView)series1.View).AxisX = xyDiagram.AxisX;
                    }
                    if (_chartSeriesCfgs[0].AxisY == 2 && xyDiagram.SecondaryAxesY.Count > 0)
                    {
                        ((ScatterLineSeriesView)series1.View).AxisY = xyDiagram.SecondaryAxesY[0];
                    }
                    else
                    {
                        ((ScatterLineSeriesView)series1.View).AxisY = xyDiagram.AxisY;
                    }

                    // 设置轴坐标范围有效数据
                    if (!string.IsNullOrEmpty(_chartAxisNames.AxisRange))
                    {
                        // AxisRange holds eight '|'-separated fields in this order: X min, X max,
                        // Y min, Y max, X2 min, X2 max, Y2 min, Y2 max.
                        string[] strAxisRanges = _chartAxisNames.AxisRange.Split("|");
                        // Any other field count skips all ranges; for example "0|100|||||||" has
                        // eight fields and sets only the primary X axis to 0..100.
                        if (strAxisRanges.Length == 8)
                        {
                            float fMin = 0; float fMax = 0;
                            for (int i = 0; i < strAxisRanges.Length; i++)
                            {
                                // An empty field keeps that bound automatic, so single limits can
                                // be set without touching the rest.
                                if (string.IsNullOrEmpty(strAxisRanges[i]))
                                {
                                    continue;
                                }
                                // Each bound is applied to both the visual and the whole range, so
                                // the chart shows exactly that span.
                                switch (i)
                                {
                                    case 0:
                                        {
                                            fMin = Common.FloatCultureParse(strAxisRanges[i]);
                                            xyDiagram.AxisX.VisualRange.MinValue = fMin;
                                            xyDiagram.AxisX.WholeRange.MinValue = fMin;
                                        }
                                        break;
                                    case 1:
                                        {
                                            fMax = Common.FloatCultureParse(strAxisRanges[i]);
                                            xyDiagram.AxisX.VisualRange.MaxValue = fMax;
                                            xyDiagram.AxisX.WholeRange.MaxValue = fMax;
                                        }
                                        break;
                                    case 2:
                                        {
                                            fMin = Common.FloatCultureParse(strAxisRanges[i]);
                                            xyDiagram.AxisY.VisualRange.MinValue = fMin;
                                            xyDiagram.AxisY.WholeRange.MinValue = fMin;
                                        }
                                        break;
                                    case 3:
                                        {
                                            fMax = Common.FloatCultureParse(strAxisRanges[i]);
                                            xyDiagram.AxisY.VisualRange.MaxValue = fMax;
                                            xyDiagram.AxisY.WholeRange.MaxValue = fMax;
                                        }
                                        break;
                                    case 4:
                                        {
                                            // Fields 4 to 7 are ignored when the matching
                                            // secondary axis was not created above.
                                            if (xyDiagram.SecondaryAxesX.Count > 0)
                                            {
                                                fMin = Common.FloatCultureParse(strAxisRanges[i]);
                                                xyDiagram.SecondaryAxesX[0].VisualRange.MinValue = fMin;
                                                xyDiagram.SecondaryAxesX[0].WholeRange.MinValue = fMin;
                                            }
                                        }
                                        break;
                                    case 5:
                                        {
                                            if (xyDiagram.SecondaryAxesX.Count > 0)
                                            {
                                                fMax = Common.FloatCultureParse(strAxisRanges[i]);
                                                xyDiagram.SecondaryAxesX[0].VisualRange.MaxValue = fMax;
                                                xyDiagram.SecondaryAxesX[0].WholeRange.MaxValue = fMax;
                                            }
                                        }
                                        break;
                                    case 6:
                                        {
                                            if (xyDiagram.SecondaryAxesY.Count > 0)
                                            {
                                                fMin = Common.FloatCultureParse(strAxisRanges[i]);
                                                xyDiagram.SecondaryAxesY[0].VisualRange.MinValue = fMin;
                                                xyDiagram.SecondaryAxesY[0].WholeRange.MinValue = fMin;
                                            }
                                        }
                                        break;
                                    case 7:
                                        {
                                            if (xyDiagram.SecondaryAxesY.Count > 0)
                                            {
                                                fMax = Common.FloatCultureParse(strAxisRanges[i]);
                                                xyDiagram.SecondaryAxesY[0].VisualRange.MaxValue = fMax;
                                                xyDiagram.SecondaryAxesY[0].WholeRange.MaxValue = fMax;
                                            }
                                        }
                                        break;
                                }
                            }


                        }
                    }
                }

                // 添加其它序列
                for (int i = 1; i < _seriesCount; i++)
                {
                    // Create a series of the ScatterLineSeriesView type.
                    Series series = new Series();
                    // Series 1 onward get a new series with the same bindings and line style as
                    // series 0, but their own marker shape.
                    ScatterLineSeriesView seriesView = new ScatterLineSeriesView();
                    series.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.DateTime;
                    series.ValueScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
                    series.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
                    // Indexes i of the configs and of _chartSeriesDatas below refer to the same
                    // record, since GetChartData built one config per record in order.
                    series.Name = _chartSeriesCfgs[i].SeriesName;
                    // Specify the sorting mode for the series point data.
                    series.SeriesPointsSortingKey = SeriesPointKey.Argument;
                    series.SeriesPointsSorting = SortingMode.Ascending;
                    // Specify data members to bind the series.
                    series.ArgumentDataMember = "x";
                    series.ValueDataMembersSerializable = "y";

                    // Specify the line style, marker size and visibility of points for views.
                    ((ScatterLineSeriesView)seriesView).LineStyle.LineJoin = System.Drawing.Drawing2D.LineJoin.Bevel;
                    ((MarkerBase)((ScatterLineSeriesView)seriesView).LineMarkerOptions).Kind = markers[i % markers.Length];
                    ((ScatterLineSeriesView)seriesView).LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dash;
                    ((ScatterLineSeriesView)seriesView).LineStyle.Thickness = 1;
                    seriesView.MarkerVisibility = DevExpress.Utils.DefaultBoolean.True;
                    ((SimpleMarker)seriesView.LineMarkerOptions).Size = 4;

                    // V1.1.2.3 设置颜色
                    if (!string.IsNullOrEmpty(_chartSeriesDatas[i].Color))
                    {
                        int clr = 0;
                        if (Int32.TryParse(_chartSeriesDatas[i].Color, out clr))
                        {
                            seriesView.Color = Color.FromArgb(clr);
                        }
                    }
                    //  序列转X2 or Y2
                    seriesView.AggregateFunction = DevExpress.XtraCharts.SeriesAggregateFunction.None;
                    // A series goes to the secondary X axis only when its config asks for 2 and
                    // the axis was created; otherwise it keeps the primary axis.
                    if (_chartSeriesCfgs[i].AxisX == 2 && !string.IsNullOrEmpty(_chartAxisNames.AxisX2Name))
                    {
                        // Name of the corresponding axis

                        seriesView.AxisXName = "Secondary AxisX 1";
                        // Reading the diagram again guards SecondaryAxesX[0], which exists because
                        // a non-empty AxisX2Name caused it to be created above.
                        xyDiagram = xrChart2.Diagram as XYDiagram;
                        if (xyDiagram != null)
                        {
                            // The corresponding axis
                            seriesView.AxisX = xyDiagram.SecondaryAxesX[0];
                        }
                    }
                    // The Y axis follows the same rule, using the secondary Y axis created when
                    // AxisY2Name is non-empty.
                    if (_chartSeriesCfgs[i].AxisY == 2 && !string.IsNullOrEmpty(_chartAxisNames.AxisY2Name))
                    {
                        seriesView.AxisYName = "Secondary AxisY 1";
                        xyDiagram = xrChart2.Diagram as XYDiagram;
                        if (xyDiagram != null)
                        {
                            seriesView.AxisY = xyDiagram.SecondaryAxesY[0];
                        }
                    }
                    seriesView.LineStyle.Thickness = 1;
                    series.View = seriesView;
                    series.Visible = true;
                    // Add the series to the chart.
                    xrChart2.Series.AddRange(new DevExpress.XtraCharts.Series[] { series });
                }
            }
        }
        #endregion
        #region 获取DateTime
        /// <summary>
        /// Parses one timestamp in the exact form day-month-year with a 24-hour time, using
        /// invariant culture.
        /// </summary>
        private DateTime GetDateTimeFromString(string strDateTime)
        {
            // Empty text falls back to the current time, so the point is plotted at print time
            // rather than dropped.
            if (string.IsNullOrEmpty(strDateTime))
            {
                return DateTime.Now;
            }

            // ParseExact throws FormatException on any mismatch; it is caught so one bad timestamp
            // does not stop the report.
            try
            {
                // 尝试解析字符串
                DateTime dateTime = DateTime.ParseExact(strDateTime, "dd-MM-yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                return dateTime;
            }
            catch (FormatException)
            {
                // 格式不正确
                Console.WriteLine("The date string is not in a recognized format.");
            }
            // Reached only after a failed parse: the point also gets the current time, which can
            // stretch the time axis far from the real data.
            return DateTime.Now;
        }
        #endregion
    }
}
