using System.Collections.Generic;
using DevExpress.Drawing;

namespace ValveReportLibs.ReportTemplates
{
    /// <summary>
    /// Sub-report of a header row of a table: one bold, boxed cell per header, the cells sharing the width equally. _alignments[i] ("left", "center"
    /// or "right") aligns cell i; a missing entry aligns left.
    /// </summary>
    public class GroupTabHeaderSubReport : TableCellsSubReport
    {
        public List<string> _headers { get; set; } = new List<string>();

        public GroupTabHeaderSubReport() : base(DXFontStyle.Bold)
        {
        }

        protected override List<string> Cells => _headers;
    }
}
