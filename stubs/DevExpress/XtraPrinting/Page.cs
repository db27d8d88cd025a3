// Stand-in for DevExpress.XtraPrinting.Page (DevExpress reporting suite, not served).
using System.Collections.Generic;

namespace DevExpress.XtraPrinting
{
    /// <summary>One laid-out page of a report document.</summary>
    public class Page
    {
        internal Page(float width, float height) { Width = width; Height = height; }
        /// <summary>Size in report units (1/100 inch).</summary>
        public float Width { get; }
        public float Height { get; }
        /// <summary>Number of this page within the report that built it, and that report's page count.</summary>
        public int Number { get; internal set; }
        public int Total { get; internal set; }
        internal List<PageItem> Items { get; } = new List<PageItem>();
    }
}
