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
    /// Sub-report of one row of a table: one boxed cell per entry of Cells, in the given font style, the cells sharing the
    /// width equally. _alignments[i] ("left", "center" or "right") aligns cell i; a missing entry aligns left.
    /// </summary>
    public abstract class TableCellsSubReport : XtraReport
    {
        public List<string> _alignments { get; set; }
        private readonly DXFontStyle _fontStyle;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private DetailBand Detail;

        protected TableCellsSubReport(DXFontStyle fontStyle)
        {
            _alignments = new List<string>();
            _fontStyle = fontStyle;
            InitializeComponent();
        }

        /// <summary>
        /// The texts of the cells.
        /// </summary>
        protected abstract List<string> Cells { get; }

        /// <summary>
        /// The cells are built when the row prints, since their number is known only then.
        /// </summary>
        private void Detail_BeforePrint(object sender, CancelEventArgs e)
        {
            Detail.Controls.Clear();
            if (Cells.Count == 0)
            {
                return;
            }
            float width = 764F / Cells.Count;
            for (int i = 0; i < Cells.Count; i++)
            {
                var cell = new XRLabel();
                cell.Name = "xrCell" + (i + 1);
                cell.Text = Cells[i] ?? string.Empty;
                cell.Multiline = true;
                cell.LocationFloat = new PointFloat(i * width, 0F);
                cell.SizeF = new SizeF(width, 20F);
                cell.Padding = new PaddingInfo(4, 4, 2, 2, 100F);
                cell.Borders = BorderSide.All;
                cell.BorderColor = Color.Silver;
                cell.Font = new DXFont("Microsoft YaHei", 8F, _fontStyle);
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
