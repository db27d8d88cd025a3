using System.Drawing;
using System.IO;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;

namespace NextGenReportLibrary
{
    /// <summary>
    /// Builds the controls the report pages share: the logo and titles of the page header, the tag, time, operator and
    /// serial number footer, the bordered caption and value cells of the result tables and an X/Y chart. Positions and
    /// sizes are in inches, as in the designer code of the other pages.
    /// </summary>
    internal static class ReportPageParts
    {
        private const string CaptionStyle = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
        private const string ValueStyle = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: left; vertical-align: middle; ddo-char-set: 0";
        private const string FooterCaptionStyle = "font-size: 9pt; text-align: right; vertical-align: bottom; ddo-char-set: 0";
        private const string FooterValueStyle = "font-size: 9pt; vertical-align: bottom; ddo-char-set: 0";

        public static Label NewLabel(string name, string tag, string text, float left, float top, float width, float height, string style)
        {
            return new Label { Name = name, Tag = tag, Text = text, Left = left, Top = top, Width = width, Height = height, Style = style, HyperLink = null };
        }

        /// <summary>A bordered bold caption cell; the tag is the text-map key it is translated by.</summary>
        public static Label NewCaption(string name, string tag, string text, float left, float top, float width)
        {
            var label = NewLabel(name, tag, text, left, top, width, 0.24F, CaptionStyle);
            label.Padding = new PaddingEx(2, 0, 2, 0);
            SetBorder(label);
            return label;
        }

        /// <summary>A bordered value cell whose text is the report-data key the preview fills it from.</summary>
        public static TextBox NewValue(string name, string dataKey, float left, float top, float width)
        {
            var textBox = new TextBox { Name = name, Tag = "", Text = dataKey, Left = left, Top = top, Width = width, Height = 0.24F, Style = ValueStyle };
            textBox.Padding = new PaddingEx(2, 0, 2, 0);
            SetBorder(textBox);
            return textBox;
        }

        /// <summary>A bordered value cell showing a result computed by the page itself (a label, so the preview leaves it as it is).</summary>
        public static Label NewResult(string name, string text, float left, float top, float width)
        {
            var label = NewLabel(name, null, text, left, top, width, 0.24F, ValueStyle);
            label.Padding = new PaddingEx(2, 0, 2, 0);
            SetBorder(label);
            return label;
        }

        private static void SetBorder(ARControl control)
        {
            control.Border.LeftStyle = BorderLineStyle.Solid;
            control.Border.TopStyle = BorderLineStyle.Solid;
            control.Border.RightStyle = BorderLineStyle.Solid;
            control.Border.BottomStyle = BorderLineStyle.Solid;
        }

        /// <summary>The logo and the two title labels every page header shows.</summary>
        public static void FillHeader(PageHeader header, Stream logoImage)
        {
            var logo = new Picture { Name = "geLogo", Left = 0.084F, Top = 0F, Width = 1.927F, Height = 0.6779999F, SizeMode = SizeModes.Zoom, ImageData = logoImage };
            var title = NewLabel("lblReportTitle", "RPT_PH_SVI_NEXT_GEN_REPORT", "DTM Report", 2.865F, 0F, 3.862999F, 0.438F,
                "color: SlateGray; font-family: Cambria; font-size: 26.25pt; font-weight: bold; text-align: right; ddo-char-set: 0");
            var subTitle = NewLabel("label150", "RPT_PH_SMART_VALVE_INTERFACE_RESULTS", "Smart Valve Interface Results", 3F, 0.438F, 3.728F, 0.4060003F,
                "color: SteelBlue; font-family: Cambria; font-size: 14.25pt; font-style: italic; font-weight: bold; text-align: right; ddo-char-set: 0");
            header.Name = "pageHeader";
            header.Height = 0.8440003F;
            header.Controls.AddRange(new ARControl[] { logo, title, subTitle });
        }

        /// <summary>The device tag, time, operator and serial number lines every page footer shows.</summary>
        public static void FillFooter(PageFooter footer, Label labelTag, Label labelTime, Label labelOper, Label labelSN)
        {
            var captionTag = NewLabel("label1", "RPT_PF_DEVICE_TAG", "Device Tag :", 0.4117498F, 0F, 1.517F, 0.2F, FooterCaptionStyle);
            var captionTime = NewLabel("label3", "RPT_PF_TIME", "Time :", 0.4117498F, 0.315F, 1.517F, 0.2F, FooterCaptionStyle);
            var captionOper = NewLabel("label5", "RPT_PF_OPERATOR", "Operator :", 3.62225F, 0.315F, 1.517F, 0.2F, FooterCaptionStyle);
            var captionSN = NewLabel("label2", "RPT_PF_DEVICE_SN", "Device S/N:", 3.34075F, 0F, 1.798499F, 0.2F, FooterCaptionStyle);
            Place(labelTag, "labelTag", "Device Tag", 1.93275F, 0F, 1.35F);
            labelTag.DataField = "Tag";
            Place(labelTime, "labelTime", null, 1.93275F, 0.315F, 1.517F);
            Place(labelOper, "labelOper", null, 5.13025F, 0.315F, 1.517F);
            Place(labelSN, "labelSN", null, 5.13025F, 0F, 1.517F);
            footer.Name = "pageFooter";
            footer.Height = 0.515F;
            footer.Controls.AddRange(new ARControl[] { captionTag, labelTag, captionTime, labelTime, captionOper, labelOper, captionSN, labelSN });
        }

        private static void Place(Label label, string name, string tag, float left, float top, float width)
        {
            label.Name = name;
            label.Tag = tag;
            label.Left = left;
            label.Top = top;
            label.Width = width;
            label.Height = 0.2F;
            label.Style = FooterValueStyle;
        }

        /// <summary>
        /// An X/Y chart whose first chart area has the X axis at Axes[0] and the Y axis at Axes[2], as the other pages'
        /// charts, and a legend named "defaultLegend".
        /// </summary>
        public static ChartControl NewChart(string name, float left, float top, float width, float height, string titleX, string titleY)
        {
            var font = new GrapeCity.ActiveReports.Chart.FontInfo(Color.Black, new Font("Microsoft Sans Serif", 8F));
            var area = new GrapeCity.ActiveReports.Chart.ChartArea { Name = "defaultArea" };
            area.Backdrop = new GrapeCity.ActiveReports.Chart.BackdropItem(Color.White, (byte)255);
            area.Axes.AddRange(new GrapeCity.ActiveReports.Chart.AxisBase[]
            {
                new GrapeCity.ActiveReports.Chart.Axis { Title = titleX, TitleFont = font, LabelFont = font },
                new GrapeCity.ActiveReports.Chart.Axis { Visible = false, LabelsVisible = false },
                new GrapeCity.ActiveReports.Chart.Axis { Title = titleY, TitleFont = new GrapeCity.ActiveReports.Chart.FontInfo(Color.Black, new Font("Microsoft Sans Serif", 8F), -90F), LabelFont = font },
                new GrapeCity.ActiveReports.Chart.Axis { Visible = false, LabelsVisible = false },
                new GrapeCity.ActiveReports.Chart.Axis { Visible = false, LabelsVisible = false }
            });
            var legend = new GrapeCity.ActiveReports.Chart.Legend { Name = "defaultLegend", DockArea = area, LabelsFont = font };
            legend.Header.Text = "Legend";
            var chart = new ChartControl { Name = name, Left = left, Top = top, Width = width, Height = height, ImageType = ImageTypes.Png };
            chart.Backdrop = new GrapeCity.ActiveReports.Chart.BackdropItem(Color.White, (byte)255);
            chart.ChartAreas.Add(area);
            chart.Legends.Add(legend);
            return chart;
        }
    }
}
