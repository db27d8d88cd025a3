// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Viewer.Win), outside code not served by any registry.
using System.Windows.Forms;

namespace GrapeCity.ActiveReports.Viewer.Win
{
    /// <summary>One pane of the viewer's side bar.</summary>
    public class SidebarPane : Panel
    {
    }
}
