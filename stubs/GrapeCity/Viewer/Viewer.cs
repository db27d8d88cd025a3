// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Viewer.Win), outside code not served by any registry.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Export;

namespace GrapeCity.ActiveReports.Viewer.Win
{
    /// <summary>
    /// Shows a document's pages one at a time (CurrentPage is 0-based) with a tool bar for paging and a side bar listing
    /// the pages; Export writes the loaded document with the given exporter.
    /// </summary>
    public class Viewer : UserControl
    {
        /// <summary>
        /// Pages are always drawn at this one fixed scale with no zoom, unlike the ActiveReports
        /// viewer, which can zoom.
        /// </summary>
        private const float Dpi = 96f;
        private readonly ToolStrip m_toolStrip = new ToolStrip();
        private readonly ViewerSidebar m_sidebar = new ViewerSidebar();
        private readonly Panel m_pageArea = new Panel();
        private readonly PageCanvas m_canvas = new PageCanvas();
        private readonly ToolStripLabel m_pageLabel = new ToolStripLabel();
        private readonly ViewerToolbar m_toolbar;
        private SectionDocument m_document;
        private int m_currentPage;

        public Viewer()
        {
            m_toolbar = new ViewerToolbar(m_toolStrip);
            m_toolStrip.Items.Add(new ToolStripButton("<", null, (s, e) => CurrentPage = m_currentPage - 1));
            m_toolStrip.Items.Add(m_pageLabel);
            m_toolStrip.Items.Add(new ToolStripButton(">", null, (s, e) => CurrentPage = m_currentPage + 1));
            m_pageArea.AutoScroll = true;
            m_pageArea.Dock = DockStyle.Fill;
            m_pageArea.BackColor = Color.Gray;
            m_canvas.Paint += Canvas_Paint;
            m_pageArea.Controls.Add(m_canvas);
            m_sidebar.Dock = DockStyle.Left;
            m_sidebar.PageList.SelectedIndexChanged += (s, e) => { if (m_sidebar.PageList.SelectedIndex >= 0) CurrentPage = m_sidebar.PageList.SelectedIndex; };
            m_toolStrip.Dock = DockStyle.Top;
            Controls.Add(m_pageArea);
            Controls.Add(m_sidebar);
            Controls.Add(m_toolStrip);
        }

        public event LoadCompletedEventHandler LoadCompleted;

        public ViewerToolbar Toolbar { get { return m_toolbar; } }
        public ViewerSidebar Sidebar { get { return m_sidebar; } }
        public SectionDocument Document { get { return m_document; } }
        public int PreviewPages { get; set; }

        public int CurrentPage
        {
            get { return m_currentPage; }
            set
            {
                int count = m_document == null ? 0 : m_document.Pages.Count;
                m_currentPage = count == 0 ? 0 : Math.Max(0, Math.Min(count - 1, value));
                m_pageLabel.Text = count == 0 ? "" : (m_currentPage + 1) + " / " + count;
                if (count > 0)
                {
                    var page = m_document.Pages[m_currentPage];
                    m_canvas.Size = new Size((int)(page.Width * Dpi) + 20, (int)(page.Height * Dpi) + 20);
                }
                m_canvas.Invalidate();
            }
        }

        public void LoadDocument(SectionDocument document)
        {
            m_document = document;
            m_sidebar.PageList.Items.Clear();
            for (int i = 0; i < document.Pages.Count; i++)
                m_sidebar.PageList.Items.Add((i + 1).ToString());
            CurrentPage = 0;
            LoadCompleted?.Invoke(this, EventArgs.Empty);
        }

        public void Export(IDocumentExport export, FileInfo file)
        {
            if (m_document == null) throw new InvalidOperationException("No document is loaded.");
            export.Export(m_document, file.FullName);
        }

        private void Canvas_Paint(object sender, PaintEventArgs e)
        {
            if (m_document == null || m_document.Pages.Count == 0) return;
            PagePainter.Paint(e.Graphics, m_document.Pages[m_currentPage], 10, 10, Dpi);
        }

        /// <summary>A double-buffered surface the current page is painted on.</summary>
        private class PageCanvas : Control
        {
            public PageCanvas()
            {
                DoubleBuffered = true;
                BackColor = Color.Gray;
            }
        }
    }
}
