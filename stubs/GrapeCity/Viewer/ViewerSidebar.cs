// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Viewer.Win), outside code not served by any registry.
using System.Windows.Forms;

namespace GrapeCity.ActiveReports.Viewer.Win
{
    /// <summary>Side bar of the viewer; the thumbnails pane lists the pages and selecting one shows it.</summary>
    public class ViewerSidebar : Panel
    {
        private readonly SidebarPane m_parameters = new SidebarPane();
        private readonly SidebarPane m_search = new SidebarPane();
        private readonly SidebarPane m_thumbnails = new SidebarPane();
        private readonly SidebarPane m_toc = new SidebarPane();
        private readonly ListBox m_pageList = new ListBox();

        internal ViewerSidebar()
        {
            m_thumbnails.Dock = DockStyle.Fill;
            m_pageList.Dock = DockStyle.Fill;
            m_thumbnails.Controls.Add(m_pageList);
            Controls.Add(m_thumbnails);
        }

        public SidebarPane ParametersPanel { get { return m_parameters; } }
        public SidebarPane SearchPanel { get { return m_search; } }
        public SidebarPane ThumbnailsPanel { get { return m_thumbnails; } }
        public SidebarPane TocPanel { get { return m_toc; } }

        internal ListBox PageList { get { return m_pageList; } }
    }
}
