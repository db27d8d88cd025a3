/*
 * Builds, at construction, one detail band holding FieldCount equal-width labels side by side,
 * with zero top and bottom margins and a 58-unit right margin. Each label's text is bound to its
 * own FieldData parameter, and its BeforePrint handler calls SetLabelStyle with the label's
 * zero-based index.
 */
using System.ComponentModel;
using System.Drawing;
using DevExpress.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace ValveReportLibs.ReportTemplates
{
    /// <summary>
    /// Sub-report of one row of fields: FieldData1 to FieldData{n} side by side, each styled by the row's Styles entry of
    /// the same index. Even columns (names) are bold, odd columns (values) plain. The named group templates differ only
    /// in their field count.
    /// </summary>
    public abstract class FieldRowSubReport : GroupBaseSubReport
    {
        private readonly int FieldCount;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private DetailBand Detail;

        protected FieldRowSubReport(int fieldCount)
        {
            // FieldCount must be set before InitializeComponent, which uses it for both the label
            // width and the label count; with zero, the loop makes no labels and no parameters.
            FieldCount = fieldCount;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            this.Detail = new DetailBand();
            ((ISupportInitialize)(this)).BeginInit();
            this.TopMargin.HeightF = 0F;
            this.TopMargin.Name = "TopMargin";
            this.BottomMargin.HeightF = 0F;
            this.BottomMargin.Name = "BottomMargin";
            this.Detail.HeightF = 20F;
            this.Detail.Name = "Detail";
            this.Detail.SnapLinePadding = new PaddingInfo(0, 0, 0, 0, 100F);
            // The columns share the 764 units GroupConfig2SubReport spans.
            float width = 764F / FieldCount;
            for (int i = 0; i < FieldCount; i++)
            {
                int index = i;
                var label = new XRLabel();
                label.Name = "xrLabel" + (i + 1);
                label.CanShrink = true;
                label.KeepTogether = true;
                label.Multiline = true;
                label.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "?FieldData" + (i + 1)));
                label.LocationFloat = new PointFloat(i * width, 0F);
                label.SizeF = new SizeF(width, 20F);
                label.Padding = new PaddingInfo(0, 10, 0, 0, 100F);
                if (i % 2 == 0)
                {
                    label.Font = new DXFont("Microsoft YaHei", 8F, DXFontStyle.Bold);
                    label.ForeColor = Color.FromArgb(80, 108, 101);
                    label.TextAlignment = TextAlignment.TopRight;
                }
                else
                {
                    label.Font = new DXFont("Microsoft YaHei", 7F);
                    label.TextAlignment = TextAlignment.MiddleLeft;
                }
                label.BeforePrint += (sender, e) => SetLabelStyle(sender, index);
                this.Detail.Controls.Add(label);
                this.Parameters.Add(new Parameter { Name = "FieldData" + (i + 1), Description = "FieldData" + (i + 1) });
            }
            this.Bands.AddRange(new Band[] {
                this.TopMargin,
                this.BottomMargin,
                this.Detail});
            this.Font = new DXFont("Arial", 9.75F);
            this.Margins = new DXMargins(0F, 58F, 0F, 0F);
            this.Version = "23.1";
            ((ISupportInitialize)(this)).EndInit();
        }
    }
}
