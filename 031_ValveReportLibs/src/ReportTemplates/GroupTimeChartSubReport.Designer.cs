namespace ValveReportLibs.ReportTemplates
{
    partial class GroupTimeChartSubReport
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.Parameters.Parameter AxisX1Name;
        private DevExpress.XtraReports.Parameters.Parameter AxisY1Name;
        private DevExpress.XtraReports.Parameters.Parameter AxisX2Name;
        private DevExpress.XtraReports.Parameters.Parameter AxisY2Name;
        private DevExpress.XtraReports.UI.XRChart xrChart2;
        private DevExpress.XtraReports.Parameters.Parameter AxisRange;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.ScatterLineSeriesView scatterLineSeriesView1 = new DevExpress.XtraCharts.ScatterLineSeriesView();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            Detail = new DevExpress.XtraReports.UI.DetailBand();
            xrChart2 = new DevExpress.XtraReports.UI.XRChart();
            AxisX1Name = new DevExpress.XtraReports.Parameters.Parameter();
            AxisY1Name = new DevExpress.XtraReports.Parameters.Parameter();
            AxisX2Name = new DevExpress.XtraReports.Parameters.Parameter();
            AxisY2Name = new DevExpress.XtraReports.Parameters.Parameter();
            AxisRange = new DevExpress.XtraReports.Parameters.Parameter();
            ((System.ComponentModel.ISupportInitialize)xrChart2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xyDiagram1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)series1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)scatterLineSeriesView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)sideBySideBarSeriesLabel1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            // 
            // TopMargin
            // 
            TopMargin.HeightF = 0F;
            TopMargin.Name = "TopMargin";
            // 
            // BottomMargin
            // 
            BottomMargin.HeightF = 0F;
            BottomMargin.Name = "BottomMargin";
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrChart2 });
            Detail.HeightF = 482.2223F;
            Detail.Name = "Detail";
            Detail.SnapLinePadding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Detail.BeforePrint += Detail_BeforePrint;
            // 
            // xrChart2
            // 
            xrChart2.BorderColor = System.Drawing.Color.Black;
            xrChart2.Borders = DevExpress.XtraPrinting.BorderSide.None;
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
            xyDiagram1.DefaultPane.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            xyDiagram1.Margins.Top = 0;
            xyDiagram1.PaneLayout.Direction = DevExpress.XtraCharts.PaneLayoutDirection.Horizontal;
            xrChart2.Diagram = xyDiagram1;
            xrChart2.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Empty;
            xrChart2.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Right;
            xrChart2.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.Top;
            xrChart2.Legend.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            xrChart2.Legend.Direction = DevExpress.XtraCharts.LegendDirection.BottomToTop;
            xrChart2.Legend.DXFont = new DevExpress.Drawing.DXFont("Microsoft YaHei", 6F);
            xrChart2.Legend.LegendID = -1;
            xrChart2.Legend.Margins.Bottom = 0;
            xrChart2.Legend.Margins.Left = 0;
            xrChart2.Legend.Margins.Right = 0;
            xrChart2.Legend.Margins.Top = 0;
            xrChart2.Legend.MarkerOffset = 0;
            xrChart2.Legend.MarkerSize = new System.Drawing.Size(20, 10);
            xrChart2.Legend.TextOffset = 0;
            xrChart2.Legend.Title.DXFont = new DevExpress.Drawing.DXFont("Microsoft YaHei", 7F);
            xrChart2.Legend.VerticalIndent = 0;
            xrChart2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 9.999996F);
            xrChart2.Name = "xrChart2";
            series1.ArgumentDataMember = "x";
            series1.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            series1.Name = "Series 1";
            series1.SeriesID = 0;
            scatterLineSeriesView1.LineStyle.Thickness = 1;
            scatterLineSeriesView1.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            scatterLineSeriesView1.Shadow.Size = 1;
            series1.View = scatterLineSeriesView1;
            series1.ValueDataMembersSerializable = "y";
            xrChart2.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series1 };
            xrChart2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            sideBySideBarSeriesLabel1.BackColor = System.Drawing.Color.White;
            xrChart2.SeriesTemplate.Label = sideBySideBarSeriesLabel1;
            xrChart2.SizeF = new System.Drawing.SizeF(792F, 480F);
            xrChart2.StylePriority.UseBorders = false;
            xrChart2.StylePriority.UsePadding = false;
            // 
            // AxisX1Name
            // 
            AxisX1Name.Description = "AxisX1Name";
            AxisX1Name.Name = "AxisX1Name";
            // 
            // AxisY1Name
            // 
            AxisY1Name.Description = "AxisY1Name";
            AxisY1Name.Name = "AxisY1Name";
            // 
            // AxisX2Name
            // 
            AxisX2Name.Description = "AxisX2Name";
            AxisX2Name.Name = "AxisX2Name";
            // 
            // AxisY2Name
            // 
            AxisY2Name.Description = "AxisY2Name";
            AxisY2Name.Name = "AxisY2Name";
            // 
            // AxisRange
            // 
            AxisRange.Description = "AxisRange";
            AxisRange.Name = "AxisRange";
            // 
            // GroupTimeChartSubReport
            // 
            Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { TopMargin, BottomMargin, Detail });
            Font = new DevExpress.Drawing.DXFont("Microsoft YaHei", 7F);
            Margins = new DevExpress.Drawing.DXMargins(0F, 58F, 0F, 0F);
            ParameterPanelLayoutItems.AddRange(new DevExpress.XtraReports.Parameters.ParameterPanelLayoutItem[] { new DevExpress.XtraReports.Parameters.ParameterLayoutItem(AxisX1Name, DevExpress.XtraReports.Parameters.Orientation.Horizontal), new DevExpress.XtraReports.Parameters.ParameterLayoutItem(AxisY1Name, DevExpress.XtraReports.Parameters.Orientation.Horizontal), new DevExpress.XtraReports.Parameters.ParameterLayoutItem(AxisX2Name, DevExpress.XtraReports.Parameters.Orientation.Horizontal), new DevExpress.XtraReports.Parameters.ParameterLayoutItem(AxisY2Name, DevExpress.XtraReports.Parameters.Orientation.Horizontal) });
            Parameters.AddRange(new DevExpress.XtraReports.Parameters.Parameter[] { AxisX1Name, AxisY1Name, AxisX2Name, AxisY2Name, AxisRange });
            Version = "23.1";
            ((System.ComponentModel.ISupportInitialize)xyDiagram1).EndInit();
            ((System.ComponentModel.ISupportInitialize)scatterLineSeriesView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)series1).EndInit();
            ((System.ComponentModel.ISupportInitialize)sideBySideBarSeriesLabel1).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrChart2).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
        }

        #endregion
    }
}
