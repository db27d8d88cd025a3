// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Document.Section), outside code not served by any registry.
using System.Collections.Generic;

namespace GrapeCity.ActiveReports.Document.Section
{
    /// <summary>One laid-out page: its size in inches and what is drawn on it.</summary>
    public class Page
    {
        private readonly List<PageItem> m_items = new List<PageItem>();

        public Page(float width, float height)
        {
            Width = width;
            Height = height;
        }

        public float Width { get; private set; }
        public float Height { get; private set; }

        internal List<PageItem> Items { get { return m_items; } }
    }
}
