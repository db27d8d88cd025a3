using System.Collections.Generic;
using DevExpress.Drawing;

namespace ValveReportLibs.ReportTemplates
{
    /// <summary>
    /// Sub-report of a row of a table: one boxed cell per value, the cells sharing the width equally. _alignments[i] ("left", "center"
    /// or "right") aligns cell i; a missing entry aligns left.
    /// </summary>
    public class GroupTabRowSubReport : TableCellsSubReport
    {
        public List<string> _rowContent { get; set; } = new List<string>();

        public GroupTabRowSubReport() : base(DXFontStyle.Regular)
        {
        }

        protected override List<string> Cells => _rowContent;
    }
}
