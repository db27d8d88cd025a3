/*
 * Builds a zero-margin report whose only detail content is a single 180 by 23 label, filled at
 * print time from the subStatus parameter.
 */
using System.ComponentModel;
using System.Drawing;
using DevExpress.Drawing;
using DevExpress.Utils;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace ValveReportLibs.ReportTemplates
{
    /// <summary>
    /// Sub-report of TaskExecutionResultReport that prints the task's status text, passed in as the
    /// "subStatus" parameter.
    /// </summary>
    public class TaskExeStatusReport : XtraReport
    {
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private DetailBand Detail;
        private XRLabel xrLabel1;
        /// <summary>
        /// Its Name must stay equal to the name in the label's "?subStatus" expression for the
        /// binding to resolve.
        /// </summary>
        private Parameter subStatus;

        public TaskExeStatusReport()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            this.Detail = new DetailBand();
            this.xrLabel1 = new XRLabel();
            this.subStatus = new Parameter();
            ((ISupportInitialize)(this)).BeginInit();
            this.TopMargin.HeightF = 0F;
            this.TopMargin.Name = "TopMargin";
            this.BottomMargin.HeightF = 0F;
            this.BottomMargin.Name = "BottomMargin";
            this.Detail.Controls.AddRange(new XRControl[] { this.xrLabel1 });
            this.Detail.HeightF = 23F;
            this.Detail.Name = "Detail";
            this.xrLabel1.ExpressionBindings.AddRange(new ExpressionBinding[] {
                new ExpressionBinding("BeforePrint", "Text", "?subStatus")});
            this.xrLabel1.Font = new DXFont("Arial", 9F);
            this.xrLabel1.LocationFloat = new PointFloat(0F, 0F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.SizeF = new SizeF(180F, 23F);
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.subStatus.Description = "subStatus";
            this.subStatus.Name = "subStatus";
            this.Bands.AddRange(new Band[] {
                this.TopMargin,
                this.BottomMargin,
                this.Detail});
            this.Font = new DXFont("Arial", 9.75F);
            this.Margins = new DXMargins(0F, 0F, 0F, 0F);
            this.Parameters.AddRange(new Parameter[] { this.subStatus });
            this.Version = "23.1";
            ((ISupportInitialize)(this)).EndInit();
        }
    }
}
