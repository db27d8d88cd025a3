using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace ValveReportLibs.ReportTemplates
{
    /// <summary>
    /// Sub-report of a row of a table: one boxed cell per value, the cells sharing the width equally. _alignments[i] ("left", "center"
    /// or "right") aligns cell i; a missing entry aligns left.
    /// </summary>
    public class GroupTabRowSubReport : XtraReport
    {
        public List<string> _rowContent { get; set; }
        public List<string> _alignments { get; set; }
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private DetailBand Detail;

        public GroupTabRowSubReport()
        {
            _rowContent = new List<string>();
            _alignments = new List<string>();
            InitializeComponent();
        }

        /// <summary>
        /// The cells are built when the row prints, since their number is known only then.
        /// </summary>
        private void Detail_BeforePrint(object sender, CancelEventArgs e)
        {
            Detail.Controls.Clear();
            if (_rowContent.Count == 0)
            {
                return;
            }
            float width = 764F / _rowContent.Count;
            for (int i = 0; i < _rowContent.Count; i++)
            {
                var cell = new XRLabel();
                cell.Name = "xrCell" + (i + 1);
                cell.Text = _rowContent[i] ?? string.Empty;
                cell.Multiline = true;
                cell.LocationFloat = new PointFloat(i * width, 0F);
                cell.SizeF = new SizeF(width, 20F);
                cell.Padding = new PaddingInfo(4, 4, 2, 2, 100F);
                cell.Borders = BorderSide.All;
                cell.BorderColor = Color.Silver;
                cell.Font = new DXFont("Microsoft YaHei", 8F, DXFontStyle.Regular);
                string align = i < _alignments.Count ? _alignments[i] : null;
                cell.TextAlignment = align == "center" ? TextAlignment.MiddleCenter : align == "right" ? TextAlignment.MiddleRight : TextAlignment.MiddleLeft;
                Detail.Controls.Add(cell);
            }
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
            this.Detail.BeforePrint += new BeforePrintEventHandler(this.Detail_BeforePrint);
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
