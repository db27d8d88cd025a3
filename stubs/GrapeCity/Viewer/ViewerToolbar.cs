// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Viewer.Win), outside code not served by any registry.
using System.Windows.Forms;

namespace GrapeCity.ActiveReports.Viewer.Win
{
    /// <summary>The viewer's tool bar; callers add their own buttons to ToolStrip.</summary>
    public class ViewerToolbar
    {
        private readonly ToolStrip m_toolStrip;

        internal ViewerToolbar(ToolStrip toolStrip)
        {
            m_toolStrip = toolStrip;
        }

        public ToolStrip ToolStrip { get { return m_toolStrip; } }
    }
}
