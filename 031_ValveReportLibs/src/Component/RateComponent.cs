/*
 * Draws a rating of up to five stars in a DevExpress report. Each time the detail band prints, the
 * integer "rate" parameter is read and that many stars, counted from the left, are filled in a
 * color chosen by the score. InitializeComponent places five 20-unit stars side by side and hooks
 * up the handler that sets their colors.
 */
using System.ComponentModel;
using System.Drawing;
using DevExpress.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting.Shape;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace ValveReportLibs.Component
{
    public class RateComponent : XtraReport
    {
        private IContainer components;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private DetailBand Detail;
        /// <summary>
        /// The stars sit at x = 0, 20, 40, 60 and 80, so xrShape1 is the leftmost and xrShape5 the
        /// rightmost.
        /// </summary>
        private XRShape xrShape5;
        private XRShape xrShape4;
        private XRShape xrShape3;
        private XRShape xrShape2;
        private XRShape xrShape1;
        /// <summary>
        /// Integer parameter with default "0". Detail_BeforePrint reads it by name through
        /// Parameters["rate"].
        /// </summary>
        private Parameter rate;

        public RateComponent()
        {
            InitializeComponent();
        }

        private void Detail_BeforePrint(object sender, CancelEventArgs e)
        {
            object value = Parameters["rate"].Value;
            int score = 0;
            // A value that does not parse as an int falls back to 0, which leaves every star
            // unfilled.
            if (!int.TryParse(value.ToString(), out score))
            {
                score = 0;
            }

            // All stars are reset first so fills from an earlier print of the band do not carry
            // over to a lower score.
            xrShape1.FillColor = ColorTranslator.FromHtml("#FFFFFF");
            xrShape2.FillColor = ColorTranslator.FromHtml("#FFFFFF");
            xrShape3.FillColor = ColorTranslator.FromHtml("#FFFFFF");
            xrShape4.FillColor = ColorTranslator.FromHtml("#FFFFFF");
            xrShape5.FillColor = ColorTranslator.FromHtml("#FFFFFF");

            // Score 1 has its own color, 2 and 3 share a second, and 4 and 5 share a third. Any
            // score of 0, below 0 or above 5 goes to default and keeps the reset fill.
            switch (score)
            {
                case 1:
                    xrShape1.FillColor = ColorTranslator.FromHtml("#e12d39");
                    break;
                case 2:
                    xrShape1.FillColor = ColorTranslator.FromHtml("#ed9d22");
                    xrShape2.FillColor = ColorTranslator.FromHtml("#ed9d22");
                    break;
                case 3:
                    xrShape1.FillColor = ColorTranslator.FromHtml("#ed9d22");
                    xrShape2.FillColor = ColorTranslator.FromHtml("#ed9d22");
                    xrShape3.FillColor = ColorTranslator.FromHtml("#ed9d22");
                    break;
                case 4:
                    xrShape1.FillColor = ColorTranslator.FromHtml("#02a783");
                    xrShape2.FillColor = ColorTranslator.FromHtml("#02a783");
                    xrShape3.FillColor = ColorTranslator.FromHtml("#02a783");
                    xrShape4.FillColor = ColorTranslator.FromHtml("#02a783");
                    break;
                case 5:
                    xrShape1.FillColor = ColorTranslator.FromHtml("#02a783");
                    xrShape2.FillColor = ColorTranslator.FromHtml("#02a783");
                    xrShape3.FillColor = ColorTranslator.FromHtml("#02a783");
                    xrShape4.FillColor = ColorTranslator.FromHtml("#02a783");
                    xrShape5.FillColor = ColorTranslator.FromHtml("#02a783");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The designer container is released only on explicit disposal, before the base report
        /// cleans up.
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
        /// Designer-built layout. The Detail.BeforePrint subscription made here is what runs
        /// Detail_BeforePrint.
        /// </summary>
        private void InitializeComponent()
        {
            ShapeStar shapeStar1 = new ShapeStar();
            ShapeStar shapeStar2 = new ShapeStar();
            ShapeStar shapeStar3 = new ShapeStar();
            ShapeStar shapeStar4 = new ShapeStar();
            ShapeStar shapeStar5 = new ShapeStar();
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            this.Detail = new DetailBand();
            this.xrShape5 = new XRShape();
            this.xrShape4 = new XRShape();
            this.xrShape3 = new XRShape();
            this.xrShape2 = new XRShape();
            this.xrShape1 = new XRShape();
            this.rate = new Parameter();
            ((ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 4.166667F;
            this.TopMargin.Name = "TopMargin";
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 0F;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new XRControl[] {
            this.xrShape5,
            this.xrShape4,
            this.xrShape3,
            this.xrShape2,
            this.xrShape1});
            this.Detail.HeightF = 20F;
            this.Detail.MultiColumn.Mode = MultiColumnMode.UseColumnCount;
            this.Detail.Name = "Detail";
            this.Detail.BeforePrint += new BeforePrintEventHandler(this.Detail_BeforePrint);
            // 
            // xrShape5
            // 
            this.xrShape5.LocationFloat = new PointFloat(80F, 0F);
            this.xrShape5.Name = "xrShape5";
            shapeStar1.StarPointCount = 5;
            this.xrShape5.Shape = shapeStar1;
            this.xrShape5.SizeF = new SizeF(20F, 20F);
            // 
            // xrShape4
            // 
            this.xrShape4.LocationFloat = new PointFloat(60F, 0F);
            this.xrShape4.Name = "xrShape4";
            shapeStar2.StarPointCount = 5;
            this.xrShape4.Shape = shapeStar2;
            this.xrShape4.SizeF = new SizeF(20F, 20F);
            // 
            // xrShape3
            // 
            this.xrShape3.LocationFloat = new PointFloat(40F, 0F);
            this.xrShape3.Name = "xrShape3";
            shapeStar3.StarPointCount = 5;
            this.xrShape3.Shape = shapeStar3;
            this.xrShape3.SizeF = new SizeF(20F, 20F);
            // 
            // xrShape2
            // 
            this.xrShape2.LocationFloat = new PointFloat(20F, 0F);
            this.xrShape2.Name = "xrShape2";
            shapeStar4.StarPointCount = 5;
            this.xrShape2.Shape = shapeStar4;
            this.xrShape2.SizeF = new SizeF(20F, 20F);
            // 
            // xrShape1
            // 
            this.xrShape1.LocationFloat = new PointFloat(0F, 0F);
            this.xrShape1.Name = "xrShape1";
            shapeStar5.StarPointCount = 5;
            this.xrShape1.Shape = shapeStar5;
            this.xrShape1.SizeF = new SizeF(20F, 20F);
            // 
            // rate
            // 
            this.rate.Description = "Parameter1";
            this.rate.Name = "rate";
            this.rate.Type = typeof(int);
            this.rate.ValueInfo = "0";
            // 
            // RateComponent
            // 
            this.Bands.AddRange(new Band[] {
            this.TopMargin,
            this.BottomMargin,
            this.Detail});
            this.Font = new DXFont("Arial", 9.75F);
            this.Margins = new DXMargins(100F, 648F, 4.166667F, 0F);
            this.Parameters.AddRange(new Parameter[] {
            this.rate});
            this.Version = "22.2";
            ((ISupportInitialize)(this)).EndInit();
        }
    }
}
