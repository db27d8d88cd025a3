/*
 * Lays out a one-row sub-report of five labels side by side, each showing its own parameter,
 * FieldData1 to FieldData5, through an expression binding. Before each label prints, its handler
 * passes the label and its column index to the inherited SetLabelStyle. Zero-height margin bands
 * leave only the 20-unit detail row.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraReports.UI;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraPrinting;
using DevExpress.Utils;
using DevExpress.Drawing;

namespace ValveReportLibs.ReportTemplates
{
    public class GroupConfig2SubReport : GroupBaseSubReport
    {
        private IContainer components;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private DetailBand Detail;
        private XRLabel xrLabel5;
        private XRLabel xrLabel3;
        private XRLabel xrLabel1;
        private XRLabel xrLabel2;
        private Parameter FieldData1;
        private Parameter FieldData2;
        private Parameter FieldData4;
        private Parameter FieldData5;
        private XRLabel xrLabel4;
        private Parameter FieldData3;

        public GroupConfig2SubReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The indices follow left-to-right position: xrLabel1 at x=0 is 0, xrLabel2 at 132 is 1,
        /// xrLabel3 at 290 is 2, xrLabel4 at 448 is 3, and xrLabel5 at 606 is 4.
        /// </summary>
        private void xrLabel3_BeforePrint(object sender, CancelEventArgs e)
        {
            SetLabelStyle(sender, 2);
        }

        private void xrLabel1_BeforePrint(object sender, CancelEventArgs e)
        {
            SetLabelStyle(sender, 0);
        }

        private void xrLabel2_BeforePrint(object sender, CancelEventArgs e)
        {
            SetLabelStyle(sender, 1);
        }

        private void xrLabel4_BeforePrint(object sender, CancelEventArgs e)
        {
            SetLabelStyle(sender, 3);
        }

        private void xrLabel5_BeforePrint(object sender, CancelEventArgs e)
        {
            SetLabelStyle(sender, 4);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            this.Detail = new DetailBand();
            this.xrLabel4 = new XRLabel();
            this.xrLabel5 = new XRLabel();
            this.xrLabel3 = new XRLabel();
            this.xrLabel2 = new XRLabel();
            this.xrLabel1 = new XRLabel();
            this.FieldData1 = new Parameter();
            this.FieldData2 = new Parameter();
            this.FieldData4 = new Parameter();
            this.FieldData5 = new Parameter();
            this.FieldData3 = new Parameter();
            ((ISupportInitialize)(this)).BeginInit();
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
            this.Detail.Controls.AddRange(new XRControl[] {
                this.xrLabel4,
                this.xrLabel5,
                this.xrLabel3,
                this.xrLabel2,
                this.xrLabel1});
            this.Detail.HeightF = 20F;
            this.Detail.Name = "Detail";
            this.Detail.SnapLinePadding = new PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // xrLabel4
            // 
            this.xrLabel4.CanShrink = true;
            this.xrLabel4.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "?FieldData4")});
            this.xrLabel4.Font = new DXFont("Microsoft YaHei", 8F, DXFontStyle.Bold);
            this.xrLabel4.ForeColor = Color.FromArgb(80, 108, 101);
            this.xrLabel4.KeepTogether = true;
            this.xrLabel4.LocationFloat = new PointFloat(448F, 0F);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new PaddingInfo(0, 10, 0, 0, 100F);
            this.xrLabel4.SizeF = new SizeF(158F, 20F);
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.StylePriority.UseForeColor = false;
            this.xrLabel4.StylePriority.UsePadding = false;
            this.xrLabel4.StylePriority.UseTextAlignment = false;
            this.xrLabel4.Text = "xrLabel4";
            this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrLabel4.BeforePrint += new BeforePrintEventHandler(this.xrLabel4_BeforePrint);
            // 
            // xrLabel5
            // 
            this.xrLabel5.CanShrink = true;
            this.xrLabel5.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "?FieldData5")});
            this.xrLabel5.Font = new DXFont("Microsoft YaHei", 7F);
            this.xrLabel5.KeepTogether = true;
            this.xrLabel5.LocationFloat = new PointFloat(606F, 0F);
            this.xrLabel5.Multiline = true;
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLabel5.SizeF = new SizeF(158F, 20F);
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.StylePriority.UsePadding = false;
            this.xrLabel5.StylePriority.UseTextAlignment = false;
            this.xrLabel5.Text = "xrLabel5";
            this.xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel5.BeforePrint += new BeforePrintEventHandler(this.xrLabel5_BeforePrint);
            // 
            // xrLabel3
            // 
            this.xrLabel3.CanShrink = true;
            this.xrLabel3.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "?FieldData3")});
            this.xrLabel3.Font = new DXFont("Microsoft YaHei", 7F);
            this.xrLabel3.KeepTogether = true;
            this.xrLabel3.LocationFloat = new PointFloat(290F, 0F);
            this.xrLabel3.Multiline = true;
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLabel3.SizeF = new SizeF(158F, 20F);
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.StylePriority.UsePadding = false;
            this.xrLabel3.StylePriority.UseTextAlignment = false;
            this.xrLabel3.Text = "xrLabel3";
            this.xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel3.BeforePrint += new BeforePrintEventHandler(this.xrLabel3_BeforePrint);
            // 
            // xrLabel2
            // 
            this.xrLabel2.CanShrink = true;
            this.xrLabel2.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "?FieldData2")});
            this.xrLabel2.Font = new DXFont("Microsoft YaHei", 8F, DXFontStyle.Bold);
            this.xrLabel2.ForeColor = Color.FromArgb(80, 108, 101);
            this.xrLabel2.KeepTogether = true;
            this.xrLabel2.LocationFloat = new PointFloat(132F, 0F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new PaddingInfo(0, 10, 0, 0, 100F);
            this.xrLabel2.SizeF = new SizeF(158F, 20F);
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.StylePriority.UseForeColor = false;
            this.xrLabel2.StylePriority.UsePadding = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            this.xrLabel2.Text = "xrLabel2";
            this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrLabel2.BeforePrint += new BeforePrintEventHandler(this.xrLabel2_BeforePrint);
            // 
            // xrLabel1
            // 
            this.xrLabel1.CanShrink = true;
            this.xrLabel1.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "?FieldData1")});
            this.xrLabel1.Font = new DXFont("Microsoft YaHei", 8F, DXFontStyle.Bold);
            this.xrLabel1.ForeColor = Color.FromArgb(80, 108, 101);
            this.xrLabel1.KeepTogether = true;
            this.xrLabel1.LocationFloat = new PointFloat(0F, 0F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new PaddingInfo(0, 10, 0, 0, 100F);
            this.xrLabel1.SizeF = new SizeF(132F, 20F);
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UseForeColor = false;
            this.xrLabel1.StylePriority.UsePadding = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "xrLabel1";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrLabel1.BeforePrint += new BeforePrintEventHandler(this.xrLabel1_BeforePrint);
            // 
            // FieldData1
            // 
            this.FieldData1.Description = "FieldData1";
            this.FieldData1.Name = "FieldData1";
            // 
            // FieldData2
            // 
            this.FieldData2.Description = "FieldData2";
            this.FieldData2.Name = "FieldData2";
            // 
            // FieldData4
            // 
            this.FieldData4.Description = "FieldData4";
            this.FieldData4.Name = "FieldData4";
            // 
            // FieldData5
            // 
            this.FieldData5.Description = "FieldData5";
            this.FieldData5.Name = "FieldData5";
            // 
            // FieldData3
            // 
            this.FieldData3.Description = "FieldData3";
            this.FieldData3.Name = "FieldData3";
            // 
            // GroupConfig2SubReport
            // 
            this.Bands.AddRange(new Band[] {
                this.TopMargin,
                this.BottomMargin,
                this.Detail});
            this.Font = new DXFont("Arial", 9.75F);
            this.Margins = new DXMargins(0F, 58F, 0F, 0F);
            this.ParameterPanelLayoutItems.AddRange(new ParameterPanelLayoutItem[] {
                new ParameterLayoutItem(this.FieldData1, DevExpress.XtraReports.Parameters.Orientation.Horizontal),
                new ParameterLayoutItem(this.FieldData2, DevExpress.XtraReports.Parameters.Orientation.Horizontal),
                new ParameterLayoutItem(this.FieldData4, DevExpress.XtraReports.Parameters.Orientation.Horizontal),
                new ParameterLayoutItem(this.FieldData5, DevExpress.XtraReports.Parameters.Orientation.Horizontal),
                new ParameterLayoutItem(this.FieldData3, DevExpress.XtraReports.Parameters.Orientation.Horizontal)});
            this.Parameters.AddRange(new Parameter[] {
                this.FieldData1,
                this.FieldData2,
                this.FieldData4,
                this.FieldData5,
                this.FieldData3});
            this.Version = "23.1";
            ((ISupportInitialize)(this)).EndInit();
        }
    }
}
