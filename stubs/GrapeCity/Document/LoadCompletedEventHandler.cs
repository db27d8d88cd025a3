// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Document), outside code not served by any registry.
using System;

namespace GrapeCity.ActiveReports.Document
{
    /// <summary>Raised by the viewer once a document is loaded.</summary>
    public delegate void LoadCompletedEventHandler(object sender, EventArgs e);
}
